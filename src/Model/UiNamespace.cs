namespace ObsaTra.Ui
{
}
