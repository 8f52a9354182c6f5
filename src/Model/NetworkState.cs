namespace ObsaTra.Model
{
    /// <summary>
    /// Interconnection role of a device as stored in SscModule.NetworkState.
    /// </summary>
    public enum NetworkState
    {
        Standalone = 0,
        Master = 1,
        Slave = 2
    }
}
