namespace ObsaTra.Model
{
    /// <summary>
    /// How the program handles update notes; ObsaTraConfig.UpdateClass holds the user's choice.
    /// </summary>
    public class UpdateDemand
    {
        public enum HandleLog
        {
            All = 0,
            Newest = 1
        }
    }
}
