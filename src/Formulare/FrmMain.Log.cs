namespace ObsaTra.Formulare
{
    public partial class FrmMain
    {
        partial void ShowDisplayLog()
        {
            new LogForm().Show(this);
        }
    }
}
