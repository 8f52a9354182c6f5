using ObsaTra.Model;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// Einstellungen des Artikel-Auswahldialogs (FrmSelectArticle).
    /// </summary>
    public class SelectArtikelFormParm
    {
        /// <summary>
        /// Seite, für die ausgewählt wird (PRODUCT_KEY merkt sich den Filter "nur unbenutzte").
        /// </summary>
        public FormConnectorEnum FormConnectorEnum { get; set; }

        /// <summary>
        /// Filter "nur unbenutzte Artikel" beim Öffnen gesetzt.
        /// </summary>
        public bool OnlyUnused { get; set; }

        /// <summary>
        /// Reiter zum Anlegen eines neuen Artikels anzeigen.
        /// </summary>
        public bool AddNewArticle { get; set; }
    }

    /// <summary>
    /// Liefert die Einstellungen des Artikel-Auswahldialogs je Aufrufer.
    /// </summary>
    public class SelectArtikelFormParmFactory
    {
        private static SelectArtikelFormParmFactory instance;

        public static SelectArtikelFormParmFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SelectArtikelFormParmFactory();
                }
                return instance;
            }
        }

        private SelectArtikelFormParmFactory()
        {
        }

        /// <summary>
        /// Alle Artikel, ein neuer Artikel kann angelegt werden.
        /// </summary>
        public SelectArtikelFormParm GetArtikelFormParmDefault()
        {
            return new SelectArtikelFormParm
            {
                FormConnectorEnum = FormConnectorEnum.DRINK_ARTICLE,
                OnlyUnused = false,
                AddNewArticle = true
            };
        }

        /// <summary>
        /// Artikel einer Taste (Gerät, Stückzahl): Filter "nur unbenutzte" wie zuletzt gewählt.
        /// </summary>
        public SelectArtikelFormParm GetArtikelFormParmDevice()
        {
            return new SelectArtikelFormParm
            {
                FormConnectorEnum = FormConnectorEnum.PRODUCT_KEY,
                OnlyUnused = ObsaTraConfig.Instance.GetConfigValueBool(ObsaTraConfigEnum.UC_KEY_SELECT_ARTIKEL_ONLY_UNUSED, false),
                AddNewArticle = true
            };
        }

        /// <summary>
        /// Artikel einer Produkttaste: Filter "nur unbenutzte" wie zuletzt gewählt, solange es unbenutzte
        /// (unbekannte oder nicht zugeordnete) Artikel gibt.
        /// </summary>
        public SelectArtikelFormParm GetArtikelFormParmProductKey(int countUnusedArticles)
        {
            return new SelectArtikelFormParm
            {
                FormConnectorEnum = FormConnectorEnum.PRODUCT_KEY,
                OnlyUnused = countUnusedArticles > 0 && ObsaTraConfig.Instance.GetConfigValueBool(ObsaTraConfigEnum.UC_KEY_SELECT_ARTIKEL_ONLY_UNUSED, true),
                AddNewArticle = true
            };
        }
    }
}
