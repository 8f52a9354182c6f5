/*
 * Shows the two DIP switches SW1 and SW2 of a CAN node from four state bits: Bit43 and Bit44
 * belong to SW1, Bit45 and Bit46 to SW2. FillParameterSw1Sw2 asks MuxCanNode for the display case,
 * then either labels each dip with its own on or off text or turns each switch's two bits into one
 * value. SetPbxSw picks the switch picture from a bit pair; the remaining methods set the label
 * column width and show or hide all switch controls together.
 */
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.Mux;
using ObsaTra.Properties;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ObsaTra.Formulare.SystemComponents;

public partial class UcCanNodeSwitcher : UserControl
{
    public UcCanNodeSwitcher()
    {
        this.InitializeComponent();
    }

    internal void SetLabelColumnWidth(int width)
    {
        // Zero or negative widths are ignored and the current column style stays.
        if (width <= 0)
        {
            return;
        }

        // The style is only replaced when its type or width differs, so calling again with the
        // designer width of 149 leaves the table as it is.
        if (tlpSwitcher.ColumnStyles[0].SizeType != SizeType.Absolute || tlpSwitcher.ColumnStyles[0].Width != width)
        {
            tlpSwitcher.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, width);
        }
    }

    internal void SetVisibleSw1Sw2(bool visible)
    {
        pbxSw1.Visible = visible;
        lblSw1_Dip1.Visible = visible;
        lblSw1_Dip1_Info.Visible = visible;
        lblSw1_Dip2.Visible = visible;
        lblSw1_Dip2_Info.Visible = visible;
        pbxSw2.Visible = visible;
        lblSw2_Dip1.Visible = visible;
        lblSw2_Dip1_Info.Visible = visible;
        lblSw2_Dip2.Visible = visible;
        lblSw2_Dip2_Info.Visible = visible;
    }

    internal void FillParameterSw1Sw2(CircuitBoard circuitBoard)
    {
        DipDisplayCase dipDisplayCase = MuxCanNode.GetDipDisplayCase(circuitBoard);

        switch (dipDisplayCase)
        {
            // MAX_CLEANER and BARREL_SWITCHER_3141 share the per-bit layout and differ only in the
            // texts passed in.
            case DipDisplayCase.MAX_CLEANER:
                FillPerBitDip(circuitBoard, 
                              Ausgabetexte.MaxCleaner_Sw1_Dip1_On, Ausgabetexte.MaxCleaner_Sw1_Dip1_Off, 
                              Ausgabetexte.MaxCleaner_Sw1_Dip2_On, Ausgabetexte.MaxCleaner_Sw1_Dip2_Off,
                              Ausgabetexte.MaxCleaner_Sw2_Dip1_On, Ausgabetexte.MaxCleaner_Sw2_Dip1_Off,
                              Ausgabetexte.MaxCleaner_Sw2_Dip2_On, Ausgabetexte.MaxCleaner_Sw2_Dip2_Off);
                break;

            case DipDisplayCase.BARREL_SWITCHER_3141:
                FillPerBitDip(circuitBoard,
                              Ausgabetexte.Barrel_Switcher_3141_Sw1_Dip1_On, Ausgabetexte.Barrel_Switcher_3141_Sw1_Dip1_Off,
                              Ausgabetexte.Barrel_Switcher_3141_Sw1_Dip2_On, Ausgabetexte.Barrel_Switcher_3141_Sw1_Dip2_Off,
                              Ausgabetexte.Barrel_Switcher_3141_Sw2_Dip1_On, Ausgabetexte.Barrel_Switcher_3141_Sw2_Dip1_Off,
                              Ausgabetexte.Barrel_Switcher_3141_Sw2_Dip2_On, Ausgabetexte.Barrel_Switcher_3141_Sw2_Dip2_Off);
                break;

            case DipDisplayCase.BASE_LOAD_SWITCHER:
                FillCombinedValueDip(circuitBoard);
                break;

            // NONE changes nothing, so the labels keep what they showed before; any unlisted case
            // throws NotSupportedException.
            case DipDisplayCase.NONE:
                break;

            default:
                throw new NotSupportedException();
        }
    }

    private void FillPerBitDip(CircuitBoard circuitBoard,
        string sw1Dip1On, string sw1Dip1Off,
        string sw1Dip2On, string sw1Dip2Off,
        string sw2Dip1On, string sw2Dip1Off,
        string sw2Dip2On, string sw2Dip2Off)
    {
        var stateInfo = circuitBoard.CanNode.CanNodeStateInfo;

        SetPbxSw(pbxSw1, stateInfo.Bit43, stateInfo.Bit44);

        // The dip label shows the raw state and the info label the text for that state, e.g. Bit43
        // true gives "SW1 Dip1 ON" beside sw1Dip1On.
        lblSw1_Dip1.Text = stateInfo.Bit43 ? "SW1 Dip1 ON" : "SW1 Dip1 OFF";
        lblSw1_Dip1_Info.Text = stateInfo.Bit43 ? sw1Dip1On : sw1Dip1Off;
        lblSw1_Dip2.Text = stateInfo.Bit44 ? "SW1 Dip2 ON" : "SW1 Dip2 OFF";
        lblSw1_Dip2_Info.Text = stateInfo.Bit44 ? sw1Dip2On : sw1Dip2Off;

        SetPbxSw(pbxSw2, stateInfo.Bit45, stateInfo.Bit46);

        lblSw2_Dip1.Text = stateInfo.Bit45 ? "SW2 Dip1 ON" : "SW2 Dip1 OFF";
        lblSw2_Dip1_Info.Text = stateInfo.Bit45 ? sw2Dip1On : sw2Dip1Off;
        lblSw2_Dip2.Text = stateInfo.Bit46 ? "SW2 Dip2 ON" : "SW2 Dip2 OFF";
        lblSw2_Dip2_Info.Text = stateInfo.Bit46 ? sw2Dip2On : sw2Dip2Off;
    }

    private void FillCombinedValueDip(CircuitBoard circuitBoard)
    {
        var stateInfo = circuitBoard.CanNode.CanNodeStateInfo;

        SetPbxSw(pbxSw1, stateInfo.Bit43, stateInfo.Bit44);
        var compressorCount = MuxBaseLoadSwitcher.GetCompressorCount(stateInfo.Bit43, stateInfo.Bit44);

        lblSw1_Dip1.Text = Ausgabetexte.CompressorCount;
        // A count of 3 reads "3 (Ausgang 1+2+3)"; a count of 0 leaves the parentheses empty, and a
        // negative count would make Enumerable.Range throw.
        lblSw1_Dip1_Info.Text = compressorCount.ToString() + " (Ausgang " + string.Join("+", Enumerable.Range(1, compressorCount)) + ")";
        // The Dip2 rows are blanked because each switch is described by one combined value in its
        // Dip1 row.
        lblSw1_Dip2.Text = string.Empty;
        lblSw1_Dip2_Info.Text = string.Empty;

        SetPbxSw(pbxSw2, stateInfo.Bit45, stateInfo.Bit46);
        var switchingTime = MuxBaseLoadSwitcher.GetSwitchingTimeMinutes(stateInfo.Bit45, stateInfo.Bit46);

        lblSw2_Dip1.Text = Ausgabetexte.BaseLoadSwitchingTime;
        lblSw2_Dip1_Info.Text = switchingTime + " " + Ausgabetexte.Minutes;
        lblSw2_Dip2.Text = string.Empty;
        lblSw2_Dip2_Info.Text = string.Empty;
    }

    private void SetPbxSw(PictureBox pbxSw, bool bitA, bool bitB)
    {
        // The four conditions cover every bit pair and exactly one matches; image names list bitA
        // first, so bitA on and bitB off gives DIP_ON_OFF.
        if (bitA && bitB)
        {
            pbxSw.BackgroundImage = Resources.DIP_ON_ON;
        }

        if (!bitA && !bitB)
        {
            pbxSw.BackgroundImage = Resources.DIP_OFF_OFF;
        }

        if (bitA && !bitB)
        {
            pbxSw.BackgroundImage = Resources.DIP_ON_OFF;
        }

        if (!bitA && bitB)
        {
            pbxSw.BackgroundImage = Resources.DIP_OFF_ON;
        }
    }
}
