/*
 * Maps one row of a module's Module table to a Module object and writes such an object back.
 * NewSmartProduct fills every column-backed property in one object initializer, replaces a null
 * layout and then calls SetModuleBonPrint. UpdateData binds the same columns through
 * SqlCommandGenerator and runs a single update on the module's CONFIG_MODULE connection. Both
 * methods override ModuleFactory_65, so this class fixes the column set for the whole read and
 * write path. A column added to one method has to be added to the other as well, or it will not
 * round-trip.
 */
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class ModuleFactory_66 : ModuleFactory_65
    {
        public ModuleFactory_66()
        {
        }

        /// <summary>
        /// Builds the module from the reader's current row, so the caller must already have
        /// advanced the reader. moduleNr is passed to the constructor and is also assigned again as
        /// ModuleNr.
        /// </summary>
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            Module module = new Module(moduleNr)
            {
                ModuleNr = moduleNr,
                Name = GetStringFieldValue(sQLiteDataReader, "NAME"),
                Language = GetStringFieldValue(sQLiteDataReader, "LANGUAGE"),
                Timezone = GetStringFieldValue(sQLiteDataReader, "TIMEZONE"),
                ConfirmationWindowTimeoutSeconds = GetInt32FieldValue(sQLiteDataReader, "CONFIRMATIONWINDOWTIMEOUTSECONDS"),
                ScreenSaverTimeoutMinutes = GetInt32FieldValue(sQLiteDataReader, "SCREENSAVERTIMEOUTMINUTES"),
                WorkingMode = (WorkingModeEnum) GetInt32FieldValue(sQLiteDataReader, "WORKINGMODE"),
                CreditMode = GetInt32FieldValue(sQLiteDataReader, "CREDITMODE"),
                PreDraw = GetBooleanFieldValue(sQLiteDataReader, "PREDRAW"),
                CanTermination = GetBooleanFieldValue(sQLiteDataReader, "CANTERMINATION"),
                PostingExternalKeysDisabled = GetBooleanFieldValue(sQLiteDataReader, "POSTINGEXTERNALKEYSDISABLED"),
                MdbAdvancePayment = GetInt32FieldValue(sQLiteDataReader, "MDBADVANCEPAYMENT"),
                RemoteLicenseKey = GetStringFieldValue(sQLiteDataReader, "REMOTELICENSEKEY"),
                CanNodeEnablesCleaner = GetBooleanFieldValue(sQLiteDataReader, "CANNODEENABLESCLEANER"),
                PourButtonMode = GetInt32FieldValue(sQLiteDataReader, "POURBUTTONMODE"),
                TapStartMode = GetInt32FieldValue(sQLiteDataReader, "TAPSTARTMODE"),
                IlluminationHighPercent = GetInt32FieldValue(sQLiteDataReader, "ILLUMINATIONHIGHPERCENT"),
                IlluminationLowPercent = GetInt32FieldValue(sQLiteDataReader, "ILLUMINATIONLOWPERCENT"),
                IlluminationPowersavePercent = GetInt32FieldValue(sQLiteDataReader, "ILLUMINATIONPOWERSAVEPERCENT"),
                EmptyMessageTimeoutSeconds = GetInt32FieldValue(sQLiteDataReader, "EMPTYMESSAGETIMEOUTSECONDS"),
                EmptyMessageDisplays = GetInt32FieldValue(sQLiteDataReader, "EMPTYMESSAGEDISPLAYS"),
                EmptyMessageRepeatIntervalSeconds = GetInt32FieldValue(sQLiteDataReader, "EMPTYMESSAGEREPEATINTERVALSECONDS"),
                TableObligatory = GetBooleanFieldValue(sQLiteDataReader, "TABLEOBLIGATORY"),
                PlaceNumberMax = GetInt32FieldValue(sQLiteDataReader, "PLACENUMBERMAX"),
                TableClearingSeconds = GetInt32FieldValue(sQLiteDataReader, "TABLECLEARINGSECONDS"),
                TableReleaseMinutes = GetInt32FieldValue(sQLiteDataReader, "TABLERELEASEMINUTES"),
                TableOffset = GetInt32FieldValue(sQLiteDataReader, "TABLEOFFSET"),
                _ModuleBonPrintFlags = GetInt32FieldValue(sQLiteDataReader, "BONPRINTFLAGS"),
                AutoUpdate = int.MinValue,
                PwaUrl = string.Empty,
                HwPlattform = GetInt32FieldValue(sQLiteDataReader, "HWPLATTFORM"),
                MainViewLayout = GetStringFieldValue(sQLiteDataReader, "MAINVIEWLAYOUT"),
                BeepEnabled = GetBooleanFieldValue(sQLiteDataReader, "BEEPENABLED"),
                ScreenOffTimeoutMinutes = GetInt32FieldValue(sQLiteDataReader, "SCREENOFFTIMEOUTMINUTES"),
                PoolCleaningDefaultEnabled = GetBooleanFieldValue(sQLiteDataReader, "POOLCLEANINGDEFAULTENABLED"),
                DisplayMode = GetStringFieldValue(sQLiteDataReader, "DISPLAYMODE")
            };
            // Whenever the string helper yields null for the layout, it is replaced with an empty
            // string, so later readers of MainViewLayout get "" instead of null. The other string
            // properties keep whatever the helper returned.
            if (module.MainViewLayout == null)
            {
                module.MainViewLayout = "";
            }
            // Called only after the initializer and the layout fix, so it sees every loaded
            // property, including _ModuleBonPrintFlags.
            SetModuleBonPrint(module);
            return module;
        }

        /// <summary>
        /// Writes every column-backed property into the Module table and returns ExecuteNonQuery's
        /// count of changed rows. dbKey is not used and no key parameter is added, so which rows
        /// are updated is left to the update that SqlCommandGenerator builds for the Module table.
        /// </summary>
        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int result = -1;
            Module module = (Module)smartProduct;
            // A null name is stored as an empty string. This changes the module object itself, not
            // only the bound value, so callers see "" afterwards.
            if (module.Name == null)
            {
                module.Name = "";
            }
            // The command runs on the per-module CONFIG_MODULE connection and is disposed at the
            // end of the block; the connection itself is not disposed here.
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sQLiteCommand, "Module");
                sqlCommandGenerator.AddParameterString("name", "name", module.Name);
                sqlCommandGenerator.AddParameterString("language", module.Language);
                sqlCommandGenerator.AddParameterString("timezone", module.Timezone);
                sqlCommandGenerator.AddParameterInt32("confirmationWindowTimeoutSeconds", module.ConfirmationWindowTimeoutSeconds);
                sqlCommandGenerator.AddParameterInt32("screenSaverTimeoutMinutes", module.ScreenSaverTimeoutMinutes);
                sqlCommandGenerator.AddParameterInt32("workingMode", (int)module.WorkingMode);
                sqlCommandGenerator.AddParameterInt32("creditMode", module.CreditMode);
                sqlCommandGenerator.AddParameterBoolean("preDraw", module.PreDraw);
                sqlCommandGenerator.AddParameterBoolean("canTermination", module.CanTermination);
                sqlCommandGenerator.AddParameterBoolean("postingExternalKeysDisabled", module.PostingExternalKeysDisabled);
                sqlCommandGenerator.AddParameterInt32("mdbAdvancePayment", module.MdbAdvancePayment);
                sqlCommandGenerator.AddParameterString("remoteLicenseKey", module.RemoteLicenseKey);
                sqlCommandGenerator.AddParameterBoolean("canNodeEnablesCleaner", module.CanNodeEnablesCleaner);
                sqlCommandGenerator.AddParameterInt32("pourButtonMode", module.PourButtonMode);
                sqlCommandGenerator.AddParameterInt32("tapStartMode", module.TapStartMode);
                sqlCommandGenerator.AddParameterInt32("illuminationHighPercent", module.IlluminationHighPercent);
                sqlCommandGenerator.AddParameterInt32("illuminationLowPercent", module.IlluminationLowPercent);
                sqlCommandGenerator.AddParameterInt32("illuminationPowersavePercent", module.IlluminationPowersavePercent);
                sqlCommandGenerator.AddParameterInt32("emptyMessageTimeoutSeconds", module.EmptyMessageTimeoutSeconds);
                sqlCommandGenerator.AddParameterInt32("emptyMessageDisplays", module.EmptyMessageDisplays);
                sqlCommandGenerator.AddParameterInt32("emptyMessageRepeatIntervalSeconds", module.EmptyMessageRepeatIntervalSeconds);
                sqlCommandGenerator.AddParameterBoolean("tableObligatory", module.TableObligatory);
                sqlCommandGenerator.AddParameterInt32("placeNumberMax", module.PlaceNumberMax);
                sqlCommandGenerator.AddParameterInt32("tableClearingSeconds", module.TableClearingSeconds);
                sqlCommandGenerator.AddParameterInt32("tableReleaseMinutes", module.TableReleaseMinutes);
                sqlCommandGenerator.AddParameterInt32("tableOffset", module.TableOffset);
                // Writes the raw flag field rather than anything SetModuleBonPrint derived, so the
                // value read from BONPRINTFLAGS goes back unchanged unless other code has changed
                // the field.
                sqlCommandGenerator.AddParameterInt32("bonPrintFlags", module._ModuleBonPrintFlags);
                sqlCommandGenerator.AddParameterInt32("hwPlattform", module.HwPlattform);
                sqlCommandGenerator.AddParameterString("mainViewLayout", module.MainViewLayout);
                sqlCommandGenerator.AddParameterBoolean("beepEnabled", module.BeepEnabled);
                sqlCommandGenerator.AddParameterInt32("screenOffTimeoutMinutes", module.ScreenOffTimeoutMinutes);
                sqlCommandGenerator.AddParameterBoolean("poolCleaningDefaultEnabled", module.PoolCleaningDefaultEnabled);
                sqlCommandGenerator.AddParameterString("displayMode", module.DisplayMode);
                result = sqlCommandGenerator.GetUpdateCommand().ExecuteNonQuery();
            }
            return result;
        }
    }
}
