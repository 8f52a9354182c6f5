/*
 * Builds a module settings panel inside a host form. The constructor embeds the panel, adds a
 * save/cancel bar below and a header above, applies the layout scheme and sizing, swaps the
 * designer label texts for translated ones, and then loads the language list and module name.
 * SaveData and DataChanged both report false.
 */
using System.Windows.Forms;

namespace ObsaTra.Formulare.Moduleinstellungen
{
    public partial class UcNetwork : SmartUserControl
    {
        public UcNetwork(Form myForm)
        {
            InitializeComponent();
            MyForm = myForm;
            MyForm.Controls.Add(this);

            var ucSaveCancel = new UcSaveCancel();
            ucSaveCancel.BtnSave.Click += SaveData;
            ucSaveCancel.BtnCancel.Click += Cancel;
            ucSaveCancel.Dock = DockStyle.Bottom;
            ucSaveCancel.SetDataChangedControl(true);
            SetBottomControl(MyForm, ucSaveCancel);

            var ucHeader = new UcHeader { Width = Width, Dock = DockStyle.Top };
            ucHeader.SetNewEditModeAvailable(false);
            ucHeader.SetHeaderText(Ausgabetexte.MenuNetwork);
            SetTopControl(myForm, ucHeader);
            
            FormUtils.SetMainFrameMidScheme(this);
            FormUtils.ResizeForm(MyForm, this);
            // Overwrites the German label texts set in the designer; the hardware value label and
            // the check button keep their designer text.
            TranslateComponent();

            LoadData();
        }

        public override bool SaveData()
        {
            return false;
        }

        protected override void UpdateData()
        {
        }

        internal override bool DataChanged()
        {
            return false;
        }

        protected override Model.SmartProduct LoadData()
        {
            // Clearing first keeps repeated LoadData calls from adding duplicate language entries.
            DrpLanguage.Items.Clear();
            var selectorLanguage = new Model.SelectorLanguage();
            DrpLanguage.Items.AddRange(selectorLanguage.GetSelectors());
            DrpLanguage.DisplayMember = selectorLanguage.DisplayMember;
            // If no module exists for the active number, the ?. yields null, which leaves the
            // TextBox empty.
            EdtModuleName.Text = GetDataLoader().GetModuleCtl().GetReservoir().GetModule(GetActModuleNr())?.Name;
            // No product object is built here, so callers receive null.
            return null;
        }

        private void TranslateComponent()
        {
            LblLanguage.Text = Ausgabetexte.Language;
            LbLModuleName.Text = Ausgabetexte.ModuleName;
            LblWorkingMode.Text = Ausgabetexte.WorkingMode;
            LblDefaultUser.Text = Ausgabetexte.DefaultUser;
            lblHardwareversion.Text = Ausgabetexte.Hardwareversion;
        }

    }
}
