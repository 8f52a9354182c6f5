using ObsaTra.DataManager;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model
{
    /// <summary>
    /// Coordinates one record type: the factory writes to the database and the reservoir keeps the
    /// in-memory list, and the list is only changed after the database write has reported success.
    /// </summary>
    public abstract class SmartProductCtl
    {

        /// <summary>
        /// Gibt an ob bei Änderungen (Update, Insert, Delete) in der State-Classe die _configChanged Variable neu gesetzt werden soll.
        /// </summary>
        public bool IgnoreConfigChange { get; set; }


        internal virtual void AddSmartProductToListe(SmartProduct smartProduct)
        {
            smartReservoir.Add((SmartProduct)smartProduct);
        }
        internal virtual void UpdateSmartProductFromListe(SmartProduct smartProduct, DBKey dbKey)
        {
            smartReservoir.Update((SmartProduct)smartProduct, dbKey);
        }
        protected virtual void DeleteSmartProductFromListe(SmartProduct smartProduct)
        {
            smartReservoir.Remove((SmartProduct)smartProduct);
        }
        protected SmartFactory smartFactory;
        protected void SetFactory(SmartFactory smartFactory)
        {
            this.smartFactory = smartFactory;
        }

        /// <summary>
        /// Ermöglicht den Zugriff auf die Fabrikklasse.
        /// Damit wird ermöglicht den Zugriff auf zusätzliche MEthode in abgeleiteten SmartFactory Klasse verfügbar zu machen geöffnet.
        /// </summary>
        /// <returns></returns>
        public SmartFactory GetFactory()
        {
            return smartFactory;
        }



        protected SmartReservoir smartReservoir;
        protected void SetReservoir(SmartReservoir smartReservoir)
        {
            this.smartReservoir = smartReservoir;
        }
        internal SmartReservoir GetSmartReservoir()
        {
            return smartReservoir;
        }


        internal bool IsActiveModule(short modulNr)
        {
            return modulNr.Equals(DataLoaderFactory.Instance.GetActiveModuleNr());
        }


        internal int Count(short moduleNr)
        {
            return GetSmartReservoir().GetSmartProducts<SmartProduct>(moduleNr).Count;
        }

        internal bool UpdateBase(SmartProduct smartProduct, DBKey dbKey)
        {

            if (smartProduct == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Es wurde versucht ein Update in die DB zu schreiben, ohne ein Daten zu übergeben.");
                return false;
            }

            LogWriter.Instance.Log(MessageType.BASIC, " Start Update ", smartProduct);
            // The factory returns the affected row count; -1 and 0 both mean nothing was written,
            // and the list is then left unchanged.
            int rowCount = this.smartFactory.UpdateData(smartProduct, dbKey);
            switch (rowCount)
            {
                case -1:
                    LogWriter.Instance.Log(MessageType.ERROR, "Update mit -1 beendet!");
                    LogWriter.Instance.Log(MessageType.ERROR, "Für " + smartProduct.ToJson() + " und dem Key " + dbKey.ToString() + "wurde kein Update durchgeführt!");
                    LogWriter.Instance.Log(MessageType.ERROR, "Warscheinlich existiert der Datensatz nicht in der DB!");
                    return false;
                case 0:
                    LogWriter.Instance.Log(MessageType.ERROR, "Für " + smartProduct.ToJson() + " und dem Key " + dbKey.ToString() + "wurde kein Update durchgeführt!");
                    LogWriter.Instance.Log(MessageType.ERROR, "Warscheinlich existiert der Datensatz nicht in der DB!");
                    return false;
                default:
                    break;
            }

            // The list entry is looked up by dbKey, which may be the old key when the key itself
            // was changed.
            UpdateSmartProductFromListe(smartProduct, dbKey);
            LogWriter.Instance.Log(MessageType.BASIC, "Update in DB und Liste ist erfolgt ", smartProduct);
            // Update, Insert and Delete all honour IgnoreConfigChange.
            if (IgnoreConfigChange == false)
            {
                DataLoaderFactory.Instance.SscComposite.SetConfigChanged(true, System.DateTime.Now);
            }
            return true;
        }

        /// <summary>
        /// Update eines einzelnen Datensatzes.
        /// </summary>
        /// <param name="smartProduct"></param>
        /// <returns></returns>
        internal virtual bool Update(SmartProduct smartProduct, DBKey dbKey)
        {
            return Update(smartProduct, dbKey, false);
        }

        /// <summary>
        /// Update eines einzelnen Datensatzes; mit ignoreConfigChange wird die Konfiguration dabei
        /// nicht als geändert markiert.
        /// </summary>
        internal virtual bool Update(SmartProduct smartProduct, DBKey dbKey, bool ignoreConfigChange)
        {
            bool ignoreConfigChangeBefore = IgnoreConfigChange;
            IgnoreConfigChange = ignoreConfigChangeBefore || ignoreConfigChange;
            try
            {
                return UpdateBase(smartProduct, dbKey);
            }
            finally
            {
                IgnoreConfigChange = ignoreConfigChangeBefore;
            }
        }

        /// <summary>
        /// Prüft einen Datensatz und hängt Fehler und Warnungen an errors an.
        /// </summary>
        internal virtual void Validate(SmartProduct smartProduct, ref SscMessage errors, bool printKey = false)
        {
        }

        /// <summary>
        /// Liest den Datensatz neu aus der Datenbank.
        /// </summary>
        internal virtual void ReloadData(SmartProduct smartProduct)
        {
            if (smartProduct != null)
            {
                smartFactory.ReloadData(this, smartProduct);
            }
        }

        /// <summary>
        /// Ordnet alle Datensätze der Liste dem Modul zu (Daten eines anderen Moduls der Domäne).
        /// </summary>
        internal void SetModulNr(int modulNr)
        {
            foreach (SmartProduct smartProduct in smartReservoir.GetSmartProducts<SmartProduct>(true))
            {
                smartProduct.ModuleNr = (short)modulNr;
            }
        }

        /// <summary>
        /// Delete eines einzelnen Datensatz.
        /// </summary>
        /// <param name="smartProduct"></param>
        /// <returns></returns>
        internal virtual bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            // Without a report queue the record is really deleted; with one, the delete is only
            // written to the queue as a preview.
            if (preReporting == null)
            {
                LogWriter.Instance.Log(MessageType.BASIC, "Start Delete ", smartProduct);
                int rowCount = this.smartFactory.DeleteData(smartProduct);
                switch (rowCount)
                {
                    // Only exactly one deleted row counts as success; more than one also returns
                    // false and leaves the list untouched.
                    case 1:
                        this.DeleteSmartProductFromListe(smartProduct);
                        LogWriter.Instance.Log(MessageType.BASIC, "Delete in DB und Liste ist erfolgt ", smartProduct);
                        if (IgnoreConfigChange == false)
                            DataLoaderFactory.Instance.SscComposite.SetConfigChanged(true, System.DateTime.Now);
                        return true;
                    case 0:
                        LogWriter.Instance.Log(MessageType.ERROR, "Für " + smartProduct.ToJson() + " wurde kein Löschen durchgeführt!");
                        break;
                    default:
                        break;
                }
                return false;
            }

            // Once the queue has hit its error line limit, further deletes are refused.
            if (preReporting.MaxLineError == true) return false;

            if (smartProduct == null)
            {
                preReporting.Add("DELETE: NULL");
                return false;
            }


            preReporting.Add("DELETE: " + smartProduct.GetTechnicalDescription());
            // The configuration is marked changed in preview mode too, although nothing was
            // removed from the database.
            DataLoaderFactory.Instance.SscComposite.SetConfigChanged(true, System.DateTime.Now);
            return true;

        }

        /// <summary>
        /// Insert eines einzelnen Datensatzes.
        /// </summary>
        /// <param name="smartProduct"></param>
        /// <returns></returns>
        internal virtual bool Insert(SmartProduct smartProduct)
        {
            if (smartProduct == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Es wurde versucht ein Insert in die DB zu schreiben, ohne Daten zu übergeben.");
                return false;
            }

            // The list is only extended and the data manager only notified after at least one row
            // was written.
            if (this.smartFactory.AddData(smartProduct) >= 1)
            {
                AddSmartProductToListe(smartProduct);
                if (IgnoreConfigChange == false)
                    DataLoaderFactory.Instance.SscComposite.SetConfigChanged(true, System.DateTime.Now);
                InitData.InitDataManager.Instance.AlterDataManager(smartProduct);
                return true;
            }

            LogWriter.Instance.Log(MessageType.ERROR, "Für " + smartProduct.ToJson() + " wurde kein Insert durchgeführt!");
            return false;
        }

        /// <summary>
        /// Automatische Entscheidung Update/Insert/Delete von einem einzelnen Datensatze.
        /// - Jeder Datensatz der einen leeren DBKey hat wird mittels Insert eingefügt.
        /// - Jeder Datensatz der einen DBKey und das DeleteMeFlag hat (wird gelöscht)
        /// - Ansonsten wird ein Update durchgeführt
        /// </summary>
        /// <param name="smartProduct"></param>    
        /// <returns></returns>
        internal virtual bool Alter(SmartProduct smartProduct)
        {
            if (smartProduct == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Es wurde versucht ein Alter in die DB zu schreiben, ohne Daten zu übergeben.");
                return false;
            }

            // A record with no key has never been stored, so it is inserted; if it is already
            // flagged for deletion it is simply dropped and counted as success.
            if (smartProduct.DBKeyIsEmpty())
            {
                LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Aufruf Insert, da DBKey == Empty");
                if (smartProduct.DeleteMeFlag)
                {
                    LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Datensatz wird nicht eingefügt, da er bereits als gelöscht markiert wurde.");
                    return true;
                }
                return Insert(smartProduct);
            }

            if (smartProduct.DeleteMeFlag)
            {
                // update & delete wird durch den DBKey aktuell gemacht
                LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Datensatz soll gelöscht werden.");
                return Delete(smartProduct);

            }
            else
            {
                LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Datensatz soll aktualisiert werden.");
                // Updates by the record's own key, so a changed key will not find the old row; use
                // the overload with oldDBKey for that.
                return Update(smartProduct, smartProduct.DBKey);
            }
        }

        /// <summary>
        /// Automatische Entscheidung Update/Insert/Delete von einem einzelnen Datensatze modus "Index".
        /// - Jeder Datensatz der nicht aus der Objektliste kommt wird eingefügt.
        /// - Jeder Datensatz der in der Objektliste ist und das DeleteMeFlag hat wird gelöscht.
        /// - Ansonsten wird ein Update durchgeführt.
        /// </summary>
        /// <param name="smartProduct"></param>    
        /// <returns></returns>
        internal bool AlterByIndex(SmartProduct smartProduct)
        {
            if (smartProduct == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "SmartProductCtl.AlterByList: Es wurde versucht ein Alter in die DB zu schreiben, ohne ein Daten zu übergeben.");
                return false;
            }

            LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl.AlterByList: Alter wird durchgeführt für ", smartProduct);

            // Here membership in the in-memory list decides insert versus update instead of the
            // key, so a keyed record missing from the list is inserted again.
            if (smartReservoir.GetIndex(smartProduct) == -1)
            {
                LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Aufruf Insert, da für das Element der index -1 emittelt wurde");
                if (smartProduct.DeleteMeFlag)
                {
                    LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Datensatz wird nicht eingefügt, da er bereits als gelöscht markiert wurde.");
                    return true;
                }
                return Insert(smartProduct);
            }

            if (smartProduct.DeleteMeFlag)
            {
                LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl.AlterByList: Datensatz soll gelöscht werden.");
                return Delete(smartProduct);

            }
            else
            {
                LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl.AlterByList: Datensatz soll aktualisiert werden.");
                return Update(smartProduct, smartProduct.DBKey);
            }
        }

        /// <summary>
        /// Automatische Entscheidung Update/Insert/Delete von einem einzelnen Datensatze.
        /// - Jeder Datensatz der einen leeren DBKey hat wird mittels Insert eingefügt
        /// - Jeder Datensatz der einen DBKey und das DeleteMeFlag hat (wird gelöscht)
        /// - Ansonsten wird ein Update durchgeführt
        /// - für den Fall einer Änderung des Keys in der Datenbank, wird der alte Key mit übergeben (z.b. Artikelnummer)
        /// </summary>
        /// <param name="smartProduct"></param>    
        /// <returns></returns>
        internal virtual bool Alter(SmartProduct smartProduct, DBKey oldDBKey)
        {
            if (smartProduct == null)
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Es wurde versucht ein Alter in die DB zu schreiben, ohne ein Daten zu übergeben.");
                return false;
            }

            LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Alter wird durchgeführt für ", smartProduct);
            if (smartProduct.DBKeyIsEmpty())
            {
                LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Aufruf Insert, da DBKey == Empty");
                if (smartProduct.DeleteMeFlag)
                {
                    LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Datensatz wird nicht eingefügt, da er bereits als gelöscht markiert wurde.");
                    return true;
                }
                return Insert(smartProduct);
            }

            if (smartProduct.DeleteMeFlag)
            {
                LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Datensatz soll gelöscht werden.");
                return Delete(smartProduct);
            }
            else if (!smartProduct.DeleteMeFlag)
            {
                LogWriter.Instance.Log(MessageType.BASIC, "SmartProductCtl: Datensatz soll aktualisiert werden.");
                // The old key locates the stored row so that the key fields themselves can be
                // changed.
                return Update(smartProduct, oldDBKey);
            }
            else
            {
                LogWriter.Instance.Log(MessageType.ERROR_SERIOUS, "Für " + smartProduct.ToJson() + " wurde kein Alter durchgeführt!");
                return false;
            }
        }

        protected DataLoader GetDataLoader()
        {
            return DataLoaderFactory.Instance.GetDataLoader();
        }

        /// <summary>
        /// Throws on a null smartProduct only when printKey is true.
        /// </summary>
        internal string GetPrefixMessage(SmartProduct smartProduct, bool printKey)
        {
            if (printKey)
                return smartProduct.GetTechnicalDescription() + " ";
            else
                return "";
        }




    }
}
