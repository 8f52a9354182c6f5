using ObsaTra.DataManager;

namespace ObsaTra.Formulare
{
    public partial class FrmMain
    {
        partial void ShowSystemJournal()
        {
            if (DataLoaderFactory.Instance.IsClosed()) return;
            new SystemJournalLogForm().Show(this);
        }

        partial void ShowTransaktionen()
        {
            if (DataLoaderFactory.Instance.IsClosed()) return;
            new TransactionTableForm().Show(this);
        }
    }
}
