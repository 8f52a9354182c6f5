namespace ObsaTra.HelpFct
{
}
