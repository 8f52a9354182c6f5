namespace ObsaTra.Model.Validater
{
    /// <summary>
    /// Basis der Prüfklassen: Validate() prüft den Gesamtbestand, Validate(smartProduct, container)
    /// einen Datensatz; Fehler und Warnungen landen im SscMessageContainer.
    /// </summary>
    public abstract class SscValidator
    {
        internal virtual SscMessageContainer Validate()
        {
            return new SscMessageContainer();
        }

        internal virtual void Validate(SmartProduct smartProduct, SscMessageContainer sscMessageContainer)
        {
        }
    }
}
