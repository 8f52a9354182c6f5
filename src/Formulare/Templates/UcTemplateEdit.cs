/*
 * Creates a new template, or appends a step to an existing one, for the form that opened this
 * control. The template list is limited to templates the calling form may edit. The two radio
 * buttons switch between a fresh SscTemplate and a clone of a listed one, and enable only the
 * controls that fit that mode. Other code passes the step's JSON and data type in through SetJSon
 * and SetDataType. Either save button copies description, image and type into the working
 * template, stores it with that step, and closes the form.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ObsaTra.Basic;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Model.Mux;

namespace ObsaTra.Formulare.Templates
{
    public partial class UcTemplateEdit : SmartUserControl
    {
        /// <summary>
        /// Bottom bar: its cancel and delete buttons are wired here, and its own save button is
        /// hidden because the two save buttons in the group box do the saving.
        /// </summary>
        readonly UcSaveCancelDelete ucSaveCancelDelete;
        /// <summary>
        /// Working template that UpdateData fills and SaveData stores: a new instance in
        /// new-template mode, otherwise a clone of the selected list entry, so the listed object
        /// stays unchanged until saved.
        /// </summary>
        SscTemplate actSscTemplate;
        /// <summary>
        /// The single step that gets saved, with a new template or appended to an existing one; its
        /// JSON and type come only from SetJSon and SetDataType.
        /// </summary>
        readonly SscTemplateData newSscTemplateData;
        /// <summary>
        /// Form that opened this editor; it sets the template type, the header text and which
        /// templates are listed.
        /// </summary>
        readonly FormConnector calledByFormConnector;

        public UcTemplateEdit(Form myForm, FormConnector formConnector, UserControl userControl)
        {
            InitializeComponent();

            MyForm = myForm;
            MyForm.Controls.Add(this);
            WikiPage = "Templates";
            calledByFormConnector = formConnector;

            ucSaveCancelDelete = new UcSaveCancelDelete(false);
            ucSaveCancelDelete.btnCancel.Click += new EventHandler(BtnCancel_Click);
            ucSaveCancelDelete.btnDelete.Click += new EventHandler(BtnDelete_Click);
            ucSaveCancelDelete.Width = this.Width;
            ucSaveCancelDelete.Dock = DockStyle.Bottom;
            ucSaveCancelDelete.SetDataChangedControl(true);
            ucSaveCancelDelete.SetSaveVisible(false);
            SetBottomControl(MyForm, ucSaveCancelDelete);

            FormUtils.SetMainFrameTopScheme(lblHeader, null);
            FormUtils.SetMainFrameMidScheme(this, null);
            FormUtils.ResizeForm(MyForm, this);
            // Must exist before SetJSon and SetDataType below, which write into it.
            newSscTemplateData = new SscTemplateData();
            InitForm(new FormConnector(FormConnectorEnum.TEMPLATES, null));
            TranslateComponent();
            FillDrpTemplates();
            SetJSon("??");
            SetDataType(TemplateDataType.UNKNOWN);
            // Appending needs at least one template, because SetNewTemplateMode(false) selects
            // index 0, which is out of range on an empty list.
            rdbtnAddStep.Enabled = (cmbxTemplates.Items.Count > 0);
            rdbtnAddStep.Checked = false;
            rdbtnNewTemplate.Checked = true;
            // The designer already has rdbtnNewTemplate checked, so setting it again may raise no
            // CheckedChanged; this call makes sure actSscTemplate and the controls are set up for
            // new-template mode.
            SetNewTemplateMode(rdbtnNewTemplate.Checked);
        }

        void InitForm(FormConnector formConnector)
        {
            SetFormConnector(formConnector);
            lblHeader.Text = Ausgabetexte.CrtTemplate.Replace("{0}", Util.EnumTranslate(calledByFormConnector.FormConnectorEnum));
            NewEntryMode = true;
        }

        /// <summary>
        /// Stores the JSON in the step that will be saved and mirrors it in the read-only text box;
        /// the constructor starts it as "??" until a caller sets it.
        /// </summary>
        internal void SetJSon(string argJsonStr)
        {
            newSscTemplateData.JsonStr = argJsonStr;
            this.edtJsonStr.Text = argJsonStr;
        }

        internal void SetDataType(TemplateDataType argTemplateType)
        {
            newSscTemplateData.TemplateType = argTemplateType;
        }

        void CmbxTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbxTemplates.SelectedItem != null)
            {
                var tmpTemplateData = cmbxTemplates.SelectedItem as SscTemplate;
                NewEntryMode = false;
                // Edits work on a clone, so the entry held by the combo box and the reservoir
                // keeps its values if the form is closed without saving.
                actSscTemplate = SscTemplate.Clone(tmpTemplateData);
                SetData(actSscTemplate);
                SetFormConnector(new FormConnector(FormConnectorEnum.TEMPLATES, actSscTemplate.DBKey));
            }
        }

        void FillDrpTemplates()
        {
            cmbxTemplates.Items.Clear();
            foreach (SscTemplate sscTemplate in ObsaTraConfig.Instance.SscTemplateCtl.GetReservoir().GetSmartProducts())
            {
                // A null calling connector passes a null form enum into the filter.
                if (MuxTemplate.AllowedForFormEdit(sscTemplate, calledByFormConnector?.FormConnectorEnum))
                {
                    cmbxTemplates.Items.Add(sscTemplate);
                }
            }

            cmbxTemplates.DisplayMember = "Description";
        }

        void TranslateComponent()
        {
            lblImage.Text = Ausgabetexte.SetImage;
            lblTemplate.Text = Ausgabetexte.Template;
            btnSaveNew.Text = "Neues Template erstellen";
            btnSaveAdd.Text = "Weiteren Schritt an Template anhängen.";
        }

        void BtnDelete_Click(object sender, EventArgs e)
        {
            if (actSscTemplate != null)
            {
                // Deleting applies only to a template picked from the list, since NewEntryMode is
                // false only after a combo box selection.
                if (!NewEntryMode)
                {
                    // Abfrage, ob Template wirklich gelöscht werden soll!
                    if (MessageBox.Show(Ausgabetexte.Delete,
                                       "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ObsaTraConfig.Instance.SscTemplateCtl.Delete(actSscTemplate, null);
                        FillDrpTemplates();
                        // Selecting index 0 raises SelectedIndexChanged, which clones that
                        // template into actSscTemplate and loads its fields.
                        if (cmbxTemplates.Items.Count > 0)
                            cmbxTemplates.SelectedIndex = 0;
                        else
                        {
                            // No template left to append to: fall back to new-template mode.
                            rdbtnNewTemplate.Checked = true;
                            SetNewTemplateMode(true);
                            NewEntryMode = true;
                        }
                        rdbtnAddStep.Enabled = (cmbxTemplates.Items.Count > 0);
                    }
                }
            }
        }

        /// <summary>
        /// Shared by both save buttons; which save path runs depends on the radio buttons, not on
        /// the button clicked.
        /// </summary>
        void BtnSave_Click(object sender, EventArgs e)
        {
            SaveData();
            MyForm.Close();
        }

        void BtnCancel_Click(object sender, EventArgs e)
        {
            MyForm.Close();
        }

        internal override bool DataChanged()
        {
            return false;
        }

        void SetData(SscTemplate sscTemplate)
        {
            edtDescription.Text = actSscTemplate.Description;
            if (actSscTemplate.Image != null)
                pbImage.Image = ImageUtils.Base64ToImage(actSscTemplate.Image);
            else
                pbImage.Image = null;
        }

        /// <summary>
        /// Copies type, description and image into actSscTemplate; the image is stored as a PNG
        /// encoded in Base64, and an empty picture box clears the stored image.
        /// </summary>
        protected override void UpdateData()
        {
            actSscTemplate.Type = MuxTemplate.GetTypeFromForm(calledByFormConnector.FormConnectorEnum);
            actSscTemplate.Description = edtDescription.Text;
            if (pbImage.Image != null)
                actSscTemplate.Image = ImageUtils.ImageToBase64(pbImage.Image, ImageFormat.Png);
            else
                actSscTemplate.Image = null;
        }

        public override bool SaveData()
        {
            UpdateData();
            // New mode creates the template with newSscTemplateData as its first step; otherwise
            // that step is appended to the selected template. The result is always reported as
            // true.
            if (GetNewTemplateMode())
                ObsaTraConfig.Instance.SscTemplateCtl.CreateWithFirstStep(actSscTemplate, newSscTemplateData);
            else
                ObsaTraConfig.Instance.SscTemplateDataCtl.AppendStep(actSscTemplate, newSscTemplateData);
            return true;
        }

        void BtnLoadImage_Click(object sender, EventArgs e)
        {
            string[] mOpendFile = DialogHelper.PickImageFile(false, null);
            // A null result means no file was picked; only the first file is used, passed with the
            // size arguments 200 and 200.
            if (mOpendFile != null)
                pbImage.Image = ImageUtils.GetFileImageByName(mOpendFile[0], 200, 200);
        }

        private void RdbtnNewTemplate_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio handler sets the other button to the opposite state, so a change here can
            // raise RdbtnAddStep_CheckedChanged as well, and SetNewTemplateMode may run more than
            // once per switch.
            rdbtnAddStep.Checked = !rdbtnNewTemplate.Checked;
            SetNewTemplateMode(rdbtnNewTemplate.Checked);
            SetData(actSscTemplate);

        }

        private void RdbtnAddStep_CheckedChanged(object sender, EventArgs e)
        {
            rdbtnNewTemplate.Checked = !rdbtnAddStep.Checked;
            SetNewTemplateMode(rdbtnNewTemplate.Checked);
            // Selects the last template after SetNewTemplateMode picked the first; with an empty
            // list this gives index -1, which clears the selection.
            cmbxTemplates.SelectedIndex = cmbxTemplates.Items.Count - 1;

        }

        void SetNewTemplateMode(bool newTemplate)
        {
            if (newTemplate)
            {
                this.actSscTemplate = new SscTemplate();
                actSscTemplate.Type = MuxTemplate.GetTypeFromForm(calledByFormConnector.FormConnectorEnum);
            }
            else
            {
                // Assumes the list is not empty; the enabled state of rdbtnAddStep keeps this mode
                // out of reach when it is.
                this.cmbxTemplates.SelectedIndex = 0;
                this.actSscTemplate = SscTemplate.Clone(cmbxTemplates.SelectedItem as SscTemplate);
            }
            this.btnSaveNew.Enabled = newTemplate;
            this.btnLoadImage.Enabled = newTemplate;
            this.edtDescription.Enabled = newTemplate;

            this.cmbxTemplates.Enabled = !newTemplate;
            this.btnSaveAdd.Enabled = !newTemplate;
        }

        /// <summary>
        /// The radio button is the only record of the mode that SaveData reads.
        /// </summary>
        bool GetNewTemplateMode()
        {
            return rdbtnNewTemplate.Checked;
        }
    }
}
