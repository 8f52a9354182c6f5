/*
 * Shows and edits the three text lines and the key display mode of a circuit board's CAN display.
 * DisplayData fills the line boxes and the key-mode list from the board, UpdateData writes the
 * edited values back into a CanDisplay, and SetVisible shows the control only for boards whose
 * IsDisplay returns true. InitFormComponentTracker records starting values for the tracker and
 * CheckFormComponentTracker compares the controls against the same values, using "" and -1 when
 * the board has no CanDisplay.
 */
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Components;
using ObsaTra.Model.Data;

namespace ObsaTra.Formulare.SystemComponents;

public partial class UcCanNodeDisplaySettings : UserControl
{
    public UcCanNodeDisplaySettings()
    {
        // InitializeComponent has to run first, since TranslateComponent writes to labels that it
        // creates.
        this.InitializeComponent();
        this.TranslateComponent();
    }

    internal void SetMaxLengths(int lengthLine1, int lengthLineShort)
    {
        edtZeile1.MaxLength = lengthLine1;
        edtZeile2.MaxLength = lengthLineShort;
        edtZeile3.MaxLength = lengthLineShort;
    }

    private void TranslateComponent()
    {
        lblKeyMode.Text = Ausgabetexte.Tastendarstellung;
        lblZeile1.Text = Ausgabetexte.Zeile + " 1";
        lblZeile2.Text = Ausgabetexte.Zeile + " 2";
        lblZeile3.Text = Ausgabetexte.Zeile + " 3";
    }

    internal void DisplayData(CircuitBoard circuitBoard)
    {
        // A display board without a CanDisplay still shows, with empty lines and key mode item 0.
        // Visibility is only set in the display branch; hiding is left to SetVisible.
        if (circuitBoard.IsDisplay())
        {
            this.Visible = true;
            edtZeile1.Text = circuitBoard.CanDisplay?.GetText(0) ?? "";
            edtZeile2.Text = circuitBoard.CanDisplay?.GetText(1) ?? "";
            edtZeile3.Text = circuitBoard.CanDisplay?.GetText(2) ?? "";
            this.FillDrpTasteneinstellungen(circuitBoard);
        }
        else
        {
            edtZeile1.Text = "";
            edtZeile2.Text = "";
            edtZeile3.Text = "";
        }
    }

    internal void SetVisible(CircuitBoard circuitBoard)
    {
        if (circuitBoard.IsDisplay())
        {
            this.Visible = true;
        }
        else
        {
            this.Visible = false;
        }
    }

    internal void UpdateData(CanDisplay canDisplay)
    {
        // The selected index is stored as the key mode, which matches the item values only because
        // GetSelectorTastendarstellung adds the values 0 to 3 in that order.
        canDisplay.KeyMode = drpKeyMode.SelectedIndex;
        canDisplay.SetText(edtZeile1.Text, 0);
        canDisplay.SetText(edtZeile2.Text, 1);
        canDisplay.SetText(edtZeile3.Text, 2);
    }

    internal void InitFormComponentTracker(FormComponentTracker formComponentTracker, CircuitBoard circuitBoard)
    {
        // The same expressions are used in CheckFormComponentTracker, so both methods work against
        // identical starting values.
        formComponentTracker.InitComponentString(edtZeile1, lblZeile1, circuitBoard.CanDisplay == null ? "" : circuitBoard.CanDisplay.GetText(0));
        formComponentTracker.InitComponentString(edtZeile2, lblZeile2, circuitBoard.CanDisplay == null ? "" : circuitBoard.CanDisplay.GetText(1));
        formComponentTracker.InitComponentString(edtZeile3, lblZeile3, circuitBoard.CanDisplay == null ? "" : circuitBoard.CanDisplay.GetText(2));
        formComponentTracker.InitComponentInt(drpKeyMode, lblKeyMode, circuitBoard.CanDisplay?.KeyMode ?? -1);
    }

    internal void CheckFormComponentTracker(FormComponentTracker formComponentTracker, CircuitBoard circuitBoard)
    {
        formComponentTracker.SetColorIfChangedString(edtZeile1, lblZeile1, circuitBoard.CanDisplay == null ? "" : circuitBoard.CanDisplay.GetText(0));
        formComponentTracker.SetColorIfChangedString(edtZeile2, lblZeile2, circuitBoard.CanDisplay == null ? "" : circuitBoard.CanDisplay.GetText(1));
        formComponentTracker.SetColorIfChangedString(edtZeile3, lblZeile3, circuitBoard.CanDisplay == null ? "" : circuitBoard.CanDisplay.GetText(2));
        formComponentTracker.SetColorIfChangedInt(drpKeyMode, lblKeyMode, circuitBoard.CanDisplay?.KeyMode ?? -1);
    }

    private void FillDrpTasteneinstellungen(CircuitBoard circuitBoard)
    {
        var selectorTastendarstellung = GetSelectorTastendarstellung();

        // Clearing first keeps repeated DisplayData calls from adding the four entries again.
        drpKeyMode.Items.Clear();
        drpKeyMode.Items.AddRange(selectorTastendarstellung.GetSelectors());
        drpKeyMode.DisplayMember = selectorTastendarstellung.DisplayMember;

        if (circuitBoard.CanDisplay == null)
        {
            drpKeyMode.SelectedItem = selectorTastendarstellung.GetSelectorItem(0);
        }
        else
        {
            drpKeyMode.SelectedItem = selectorTastendarstellung.GetSelectorItem(circuitBoard.CanDisplay.KeyMode);
        }
    }

    private static Selector GetSelectorTastendarstellung()
    {
        // A new list is built on each call, holding the texts for the values 0 to 3.
        Selector selectorTastendarstellung = new Selector();
        selectorTastendarstellung.Add(new SelectorItem(Ausgabetexte.TastendarstellungEinspaltig, 0));
        selectorTastendarstellung.Add(new SelectorItem(Ausgabetexte.TastendarstellungZweispaltig, 1));
        selectorTastendarstellung.Add(new SelectorItem(Ausgabetexte.TastendarstellungEinspaltigGross, 2));
        selectorTastendarstellung.Add(new SelectorItem(Ausgabetexte.TastendarstellungZweispaltigGross, 3));

        return selectorTastendarstellung;
    }
}
