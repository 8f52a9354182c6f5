/*
 * User control that shows a version label and registers the given FormConnector. It reports no
 * data changes, and its save always returns false, so it holds nothing to keep.
 */
using System;
using System.Windows.Forms;
using ObsaTra.Model;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Client;


namespace ObsaTra.Formulare.Auswahllisten
{
    public partial class UcSelectImage : SmartUserControl
    {
        public UcSelectImage(FormConnector formConnector)
        {
            InitializeComponent();
            LblPgmVersion.Text = Ausgabetexte.Version;
            SetFormConnector(formConnector);
        }

        internal override bool DataChanged()
        {
            return false;
        }

        protected override void UpdateData()
        {
        }

        public override bool SaveData()
        {
            return false;
        }
        
    }
}
