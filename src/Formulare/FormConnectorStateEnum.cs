/*
 * Result states a form connector can report, from Ok to Unknown.
 */
namespace ObsaTra.Formulare
{
    public enum FormConnectorStateEnum
    {
        Ok = 0,
        Delete = 1, 
        Cancel = 2,
        Error = 3, 
        Unknown = 4
    }
}
