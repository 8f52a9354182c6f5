namespace ObsaTra.DataManager
{
    /// <summary>
    /// A module of the opened configuration: its number, its ConfigModule.n.sqlite file and its name.
    /// </summary>
    public class ObsaTraModule
    {
        public short Number { get; set; }
        public string FileName { get; set; }
        public string Description { get; set; }
    }
}
