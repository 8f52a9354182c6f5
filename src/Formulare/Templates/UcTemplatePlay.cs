/*
 * Lets the user pick a template allowed for the calling form and run it, turning each stored step
 * into a new SmartProduct. The constructor fills the list and selects the first entry, which sets
 * selectedTemplate and shows its image; with an empty list the run button is hidden. Running saves
 * each step's product through a TemplateWorker, collects the saved ones in NewSmartProducts for
 * the caller, and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Template;

namespace ObsaTra.Formulare.Templates 
{
    public partial class UcTemplatePlay : SmartUserControl
    {
        readonly SscTemplateCtl sscTemplateCtl;
        /// <summary>
        /// Clone of the combo box entry; set only by SelectedIndexChanged and read by the run
        /// button.
        /// </summary>
        SscTemplate selectedTemplate;
        /// <summary>
        /// Filled only with products whose save succeeded, in step order.
        /// </summary>
        public List<SmartProduct> NewSmartProducts { get; set; }
        readonly FormConnector calledByFormConnector;

        public UcTemplatePlay(Form myForm, FormConnector formConnector)
        {
            InitializeComponent();

            MyForm = myForm;
            MyForm.Controls.Add(this);
            WikiPage = "Templates";
            calledByFormConnector = formConnector;

            UcSaveExit ucSaveExit = new UcSaveExit("");
            ucSaveExit.btnExit.Click += new EventHandler(Exit);
            ucSaveExit.Width = this.Width;
            ucSaveExit.Dock = DockStyle.Bottom;
            ucSaveExit.SetDataChangedControl(true);
            ucSaveExit.SetSaveVisible(false);
            SetBottomControl(MyForm, ucSaveExit);
            // Cached here because FillDrpTemplates, called below, reads the reservoir through it.
            sscTemplateCtl = ObsaTraConfig.Instance.SscTemplateCtl;

            FormUtils.SetMainFrameTopScheme(lblHeader, null);
            FormUtils.SetMainFrameMidScheme(this, null);
            FormUtils.ResizeForm(MyForm, this);

            NewSmartProducts = new List<SmartProduct>();
            SetFormConnector(new FormConnector(FormConnectorEnum.TEMPLATES, null));
            InitForm();
            TranslateComponent();
            FillDrpTemplates(formConnector);
            // Selecting index 0 raises SelectedIndexChanged, which sets selectedTemplate; hiding
            // the button on an empty list stops a run without a selected template.
            if (cmbxTemplates.Items.Count > 0)
                cmbxTemplates.SelectedIndex = 0;
            else
                btnExecuteTemplate.Visible = false;
        }

        void InitForm()
        {
            lblHeader.Text = Ausgabetexte.PlayTemplate;
        }

        void CmbxTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbxTemplates.SelectedItem != null)
            {
                var tmpTemplateData = cmbxTemplates.SelectedItem as SscTemplate;
                selectedTemplate = SscTemplate.Clone(tmpTemplateData);
                SetFormConnector(new FormConnector(FormConnectorEnum.TEMPLATES, selectedTemplate.DBKey));
                // The picture is loaded from the list entry itself, not from the clone.
                LoadData(tmpTemplateData);
            }
        }

        void LoadData(SscTemplate sscTemplate)
        {
            pbImage.Image = ImageUtils.Base64ToImage(sscTemplate.Image);
        }

        void FillDrpTemplates(FormConnector formConnector)
        {
            cmbxTemplates.Items.Clear();
            foreach (SscTemplate sscTemplate in sscTemplateCtl.GetReservoir().GetSmartProducts())
            {
                // Only templates the calling form may play are listed; a null connector passes a
                // null form enum.
                if (MuxTemplate.AllowedForFormPlay(sscTemplate, calledByFormConnector?.FormConnectorEnum))
                {
                    cmbxTemplates.Items.Add(sscTemplate);
                }
            }

            cmbxTemplates.DisplayMember = "Description";
        }

        void TranslateComponent()
        {
            lblDescription.Text = Ausgabetexte.Description;
            lblImage.Text = Ausgabetexte.SetImage;
            btnExecuteTemplate.Text = Ausgabetexte.Start + " " + Ausgabetexte.Template;
        }

        internal override bool DataChanged()
        {
            return false;
        }

        /// <summary>
        /// Nothing on this control is stored; saving happens per step in BtnExecuteTemplate_Click.
        /// </summary>
        protected override void UpdateData()
        {
        }

        public override bool SaveData()
        {
            return true;
        }

        private void BtnExecuteTemplate_Click(object sender, EventArgs e)
        {
            TemplateWorker templateWorker = new TemplateWorker();
            // The template is loaded into the worker before any step is converted.
            templateWorker.LoadTemplate(selectedTemplate);
            var templateDatas = ObsaTraConfig.Instance.SscTemplateDataCtl.GetTemplateDataSteps(selectedTemplate);
            foreach (var templateData in templateDatas)
            {
                SmartProduct templateSmartProduct = templateWorker.GetTemplateSmartProduct(templateData);
                // A step producing a TapLayout only shows a message and is neither saved nor
                // collected.
                if (templateSmartProduct is TapLayout)
                {
                    MessageBox.Show("Das wird hier nicht mehr unterstütz.");
                }
                else
                {
                    // Example: with three steps where the second fails to save, two products are
                    // collected and one error is shown; the form closes after every step has been
                    // tried.
                    if (templateWorker.SaveData(templateSmartProduct))
                        NewSmartProducts.Add(templateSmartProduct);
                    else
                        FormUtils.ShowError(Ausgabetexte.NoValidThing.Replace("{0}", Ausgabetexte.CanNode));
                }
            }
            MyForm.Close();
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            MyForm.Close();
        }
    }
}
