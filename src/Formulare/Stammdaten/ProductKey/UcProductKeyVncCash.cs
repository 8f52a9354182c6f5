/*
 * Edits a key's VNC connection (description, IP, port, password) together with its module,
 * sequence number and drink article. The constructor builds the controls and calls SetData, which
 * binds to a ProductKeyHelperUc in a fixed order: it stores the helper and loads KeyCtl, sets the
 * sequence range, fills the controls from the key, applies page and warning state, records the
 * starting values in a FormComponentTracker, and only then hooks the control events to the
 * helper's handlers. The VNC connection object is fetched once in SetAssemblyData and shared by
 * the tracker methods and SaveData, which writes the edited text back into it and onto the key.
 */
using ObsaTra.DataManager;
using ObsaTra.Model.Components;
using ObsaTra.Model.ConfigModule;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Stammdaten.ProductKey {
    /// <summary>
    /// Form for adding and editing VNC key data
    /// </summary>
    public partial class UcProductKeyVncCash : UserControl, IProductKeyStateView {

        readonly ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Supplies the maximum sequence number for the key; it is loaded in InitData and must be
        /// set before InitSequenceRange runs.
        /// </summary>
        private KeyCtl keyCtl;
        private FormComponentTracker formComponentTracker;
        private ProductKeyHelperUc productKeyHelperUc;
        /// <summary>
        /// Fetched in SetAssemblyData and reused by InitFormComponendTracker,
        /// CheckFormComponendTracker and SaveData, so these must not run before SetData.
        /// </summary>
        private KeyVncConnection vncConnectionInfo;

        public UcProductKeyVncCash(ProductKeyHelperUc argProductKeyHelper) {
            InitializeComponent();

            FormUtils.SetMainFrameMidScheme(tlpKeyBaseData);
            FormUtils.SetMainFrameMidColor(this);

            SetData(argProductKeyHelper);

            TranslateComponent();
            lblThis.Text = this.Name;
            lblThis.Visible = false;
        }

        /// <summary>
        /// übernehme die Daten
        /// </summary>
        /// <param name="productKeyHelperUc"></param>
        public void SetData(ProductKeyHelperUc productKeyHelperUc) {
            // On the first call from the constructor the field is still null and nothing is
            // detached; on later calls this removes the old helper's handlers so events do not
            // reach two helpers.
            if (this.productKeyHelperUc != null) {
                DetachEventHandlers(this.productKeyHelperUc);
            }

            // InitData must come first because InitSequenceRange reads keyCtl and everything below
            // reads the stored helper.
            InitData(productKeyHelperUc);
            InitUc(productKeyHelperUc);

            // Controls are filled before handlers are attached, so setting the dropdown and the
            // number here does not fire the helper's change handlers.
            SetAssemblyData(productKeyHelperUc);
            ApplyStateToView();

            // Needs vncConnectionInfo, which SetAssemblyData has just set.
            InitFormComponendTracker();
            AttachEventHandlers(productKeyHelperUc);
        }

        /// <summary>
        /// setze den Zustand der Objekte im View
        /// </summary>
        public void ApplyStateToView() {

            // Reads the key freshly on each call, so this can be called again after the helper
            // changes the key.
            Key key = productKeyHelperUc.KeyComponentsAssembly.Key;

            // show the current page and range
            lblPageNumber.Text = $"{Ausgabetexte.Page} " + productKeyHelperUc.GetPageNumber(key.SequenceNumber).ToString();
            // Recomputed here so the maximum follows the current key; if it drops below the
            // current value, NumericUpDown lowers the value to the new maximum.
            InitSequenceRange(productKeyHelperUc);
            // check the key number
            productKeyHelperUc.CheckSequenceNumber(pbWarningSequence);
        }

        private void InitData(ProductKeyHelperUc argProductKeyHelper) {
            productKeyHelperUc = argProductKeyHelper;
            keyCtl = DataLoaderFactory.Instance.GetDataLoader().GetKeyCtl();
        }

        private void InitUc(ProductKeyHelperUc productKeyHelperUc) {
            // init sequence range
            InitSequenceRange(productKeyHelperUc);
        }

        private void InitSequenceRange(ProductKeyHelperUc productKeyHelperUc) {
            //  set key num range
            nmSequenceNumber.Minimum = 1;
            // Allowed range is 1 up to the value KeyCtl returns for this key.
            nmSequenceNumber.Maximum = keyCtl.GetMaxSequence(productKeyHelperUc.KeyComponentsAssembly.Key);
        }

        private void DisposeUc() {
            // Called from Dispose before the base class is disposed; it removes the helper's
            // handlers added in AttachEventHandlers.
            DetachEventHandlers(productKeyHelperUc);
            if (formComponentTracker != null) {
                formComponentTracker = null;
            }
        }

        /// <summary>
        /// event handler aktivieren
        /// </summary>
        /// <param name="productKeyHelperUc"></param>
        private void AttachEventHandlers(ProductKeyHelperUc productKeyHelperUc) {
            // The control only forwards these events; the logic for module, sequence and article
            // changes lives in the helper.
            drpBusId.SelectedIndexChanged += productKeyHelperUc.DrpBusId_SelectedIndexChanged;
            nmSequenceNumber.ValueChanged += productKeyHelperUc.NmSequenceNummer_ValueChanged;

            btnDrinkArticle.Click += productKeyHelperUc.BtnSelectArticle_Click;
        }

        /// <summary>
        /// event handler deaktivieren
        /// </summary>
        /// <param name="productKeyHelperUc"></param>
        private void DetachEventHandlers(ProductKeyHelperUc productKeyHelperUc) {
            drpBusId.SelectedIndexChanged -= productKeyHelperUc.DrpBusId_SelectedIndexChanged;
            nmSequenceNumber.ValueChanged -= productKeyHelperUc.NmSequenceNummer_ValueChanged;

            btnDrinkArticle.Click -= productKeyHelperUc.BtnSelectArticle_Click;
        }

        /// <summary>
        /// Setze die Modulspezifischen Daten 
        /// </summary>
        /// <param name="productKeyHelperUc"></param>
        private void SetAssemblyData(ProductKeyHelperUc productKeyHelperUc) {
            KeyComponentsAssembly keyComponentsAssembly = productKeyHelperUc.KeyComponentsAssembly;

            // The dropdown is filled first and the key's bus id selected afterwards, since
            // selection needs the items to exist.
            productKeyHelperUc.FillDrpModule(drpBusId, keyComponentsAssembly.ActModuleNr);
            productKeyHelperUc.SettDrpModule(drpBusId, keyComponentsAssembly.Key.GetBusId());

            FormUtils.SetNmValue(nmSequenceNumber, keyComponentsAssembly.Key.SequenceNumber);
            productKeyHelperUc.SetDrinkArticle(btnDrinkArticle, null, keyComponentsAssembly.Key.DrinkArticle);

            lblPageNumber.Text = $"{Ausgabetexte.Page} " + productKeyHelperUc.GetPageNumber(keyComponentsAssembly.Key.SequenceNumber).ToString();

            vncConnectionInfo = productKeyHelperUc.KeyComponentsAssembly.Key.GetVncConnection(true);

            edtDescription.Text = vncConnectionInfo.Description;
            edtIP.Text = vncConnectionInfo.IP;
            // Port is shown as text; SaveData turns it back into an integer.
            edtPort.Text = vncConnectionInfo.Port.ToString();
            edtPassword.Text = vncConnectionInfo.Password;
        }

        /// <summary>
        /// Übersetze die Komponenten mit Hilfe der Ressource-Datei
        /// </summary>
        private void TranslateComponent() {
            // Label für jeden Key
            lblBusId.Text = Ausgabetexte.Modul;
            lblSequenceNumber.Text = Ausgabetexte.Keynumber;
            lblDrinkArticle.Text = Ausgabetexte.Article;
            lblDescription.Text = Ausgabetexte.Description;
            lblIp.Text = Ausgabetexte.IpAdresse;
            lblPort.Text = Ausgabetexte.Port;
            lblPassword.Text = Ausgabetexte.Password;
        }

        /// <summary>
        /// Returns early without a key, leaving the tracker null, so CheckFormComponendTracker and
        /// HighlightInvalidControls then do nothing.
        /// </summary>
        public void InitFormComponendTracker() {
            KeyComponentsAssembly keyComponentsAssembly = productKeyHelperUc.KeyComponentsAssembly;

            if (keyComponentsAssembly == null || keyComponentsAssembly.Key == null) {
                return;
            }

            formComponentTracker = new FormComponentTracker();

            // Each entry pairs an input with its label and the value it started with.
            formComponentTracker.InitComponentInt(drpBusId, lblBusId, keyComponentsAssembly.Key.GetBusId());
            formComponentTracker.InitComponentInt(nmSequenceNumber, lblSequenceNumber, keyComponentsAssembly.Key.SequenceNumber);

            formComponentTracker.InitComponentString(edtDescription, lblDescription, vncConnectionInfo.Description);
            formComponentTracker.InitComponentString(edtIP, lblIp, vncConnectionInfo.IP);
            formComponentTracker.InitComponentString(edtPort, lblPort, vncConnectionInfo.Port.ToString());
            formComponentTracker.InitComponentString(edtPassword, lblPassword, vncConnectionInfo.Password);
        }

        /// <summary>
        /// Compares the current control values with the key and vncConnectionInfo and colors the
        /// label of each one that differs.
        /// </summary>
        public void CheckFormComponendTracker() {
            if (formComponentTracker == null) {
                return;
            }

            KeyComponentsAssembly keyComponentsAssembly = productKeyHelperUc.KeyComponentsAssembly;

            formComponentTracker.SetColorIfChangedInt(drpBusId, lblBusId, keyComponentsAssembly.Key.GetBusId());
            formComponentTracker.SetColorIfChangedInt(nmSequenceNumber, lblSequenceNumber, keyComponentsAssembly.Key.SequenceNumber);

            // SaveData writes into this same object, so after a save these comparisons use the
            // saved values.
            formComponentTracker.SetColorIfChangedString(edtDescription, lblDescription, vncConnectionInfo.Description);
            formComponentTracker.SetColorIfChangedString(edtIP, lblIp, vncConnectionInfo.IP);
            formComponentTracker.SetColorIfChangedString(edtPort, lblPort, vncConnectionInfo.Port.ToString());
            formComponentTracker.SetColorIfChangedString(edtPassword, lblPassword, vncConnectionInfo.Password);
        }

        /// <summary>
        /// Markiere die Controls, die falsche Werte haben.
        /// </summary>
        /// <param name="sscMessageContainer"></param>
        public void HighlightInvalidControls(SscMessageContainer sscMessageContainer) {
            if (formComponentTracker == null) {
                return;
            }
            formComponentTracker.HighlightInvalidControls(sscMessageContainer);
        }

        /// <summary>
        /// Explicit interface implementation, so it is only callable through IProductKeyStateView.
        /// </summary>
        bool IProductKeyStateView.SaveData() {
            // collect the data rows into the key row
            vncConnectionInfo.Description = edtDescription.Text;
            vncConnectionInfo.IP = edtIP.Text;
            // FormUtils.ToInteger gets 0 as its second argument when converting the port text.
            vncConnectionInfo.Port = FormUtils.ToInteger(edtPort.Text, 0);
            vncConnectionInfo.Password = edtPassword.Text;

            // Module, sequence number and article are not written here; their controls report
            // changes through the helper handlers attached in AttachEventHandlers.
            productKeyHelperUc.KeyComponentsAssembly.Key.SetVncConnection(vncConnectionInfo);

            // Returns true on every path.
            return true;
        }
    }
}
