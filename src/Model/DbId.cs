namespace ObsaTra.Model
{
    /// <summary>
    /// Auswahl der SQLite-Datenbankdatei einer Konfiguration.
    /// </summary>
    public enum DbId
    {
        CONFIG_GLOBAL,
        CONFIG_MODULE,
        CONFIG_IMAGES,
        TRANSACTION_JOURNAL,
        SYSTEM_JOURNAL,

        ConfigGlobal = CONFIG_GLOBAL,
        ConfigModule = CONFIG_MODULE
    }
}
