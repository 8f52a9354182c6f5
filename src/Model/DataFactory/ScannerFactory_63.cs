/*
 * Loads and saves the scanner rows of a module's Scanners table. NewSmartProduct builds a Scanner
 * from a row and attaches its serial interface by looking it up through the shared data loader.
 * UpdateData and AddData store that interface as a type plus a port. When no interface is
 * attached, or the attached one is flagged for deletion, they fall back to the scanner's own
 * interface type. AddData lets the database assign the id and copies it back into the scanner.
 */
using System;
using System.Data.SQLite;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    public class ScannerFactory_63 : ScannerFactory
    {
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            // The interface type is read first because it is needed twice below: for the interface
            // lookup and as the separate type argument to SetSerialInterface.
            InterfaceBaseTypeEnum interfaceBaseTypeEnum = (InterfaceBaseTypeEnum)GetInt32FieldValue(sQLiteDataReader, "INTERFACETYPE");
            Scanner scanner = new Scanner(moduleNr, GetInt32FieldValue(sQLiteDataReader, "ID"))
            {
                ModuleNr = moduleNr,
                Type = (ScannerTypeEnum)GetInt32FieldValue(sQLiteDataReader, "TYPE"),
                Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION")
            };
            // PARAMETERS holds the JSON text that UpdateData and AddData produce with
            // ScannerParameter.ToJson.
            scanner.SetParameters(GetStringFieldValue(sQLiteDataReader, "PARAMETERS"));
            // INTERFACEID is looked up as an interface of this module and type through the serial
            // interface controller. Both the lookup result and the type are handed over, and the
            // save methods later use scanner.InterfaceBaseType when no interface is attached.
            scanner.SetSerialInterface(DataLoaderFactory.Instance.GetDataLoader().GetSerialInterfaceCtl().GetInterfaceOrNull(moduleNr, interfaceBaseTypeEnum, GetInt32FieldValue(sQLiteDataReader, "INTERFACEID")), interfaceBaseTypeEnum);
            return scanner;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int result = -1;
            Scanner scanner = (Scanner)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sQLiteCommand, "Scanners");
                // The id comes from dbKey rather than from scanner.Id, and it is the only column
                // passed with the extra true argument.
                sqlCommandGenerator.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                sqlCommandGenerator.AddParameterInt32("type", (int)scanner.Type);
                sqlCommandGenerator.AddParameterString("description", scanner.Description);
                sqlCommandGenerator.AddParameterString("parameters", scanner.ScannerParameter.ToJson());
                // A null interface or one flagged for deletion is treated as no interface: the
                // scanner's own type is kept and interfaceId is added with no value. Otherwise the
                // interface's own type and port are stored.
                if (scanner.SerialInterface == null || scanner.SerialInterface.DeleteMeFlag)
                {
                    sqlCommandGenerator.AddParameterInt32("interfaceType", (int)scanner.InterfaceBaseType);
                    sqlCommandGenerator.AddParameterInt32("interfaceId");
                }
                else
                {
                    sqlCommandGenerator.AddParameterInt32("interfaceType", (int)scanner.SerialInterface.InterfaceBaseType);
                    sqlCommandGenerator.AddParameterInt32("interfaceId", scanner.SerialInterface.Port);
                }
                result = sqlCommandGenerator.GetUpdateCommand().ExecuteNonQuery();
            }
            return result;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int result = -1;
            Scanner scanner = (Scanner)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                // id is left out of the column list, so the database assigns it; it is read back
                // below.
                sQLiteCommand.CommandText = "INSERT INTO Scanners (interfaceType, interfaceId, type, description, parameters) VALUES (:interfaceType, :interfaceId, :type, :description, :parameters)";
                if (scanner.SerialInterface == null || scanner.SerialInterface.DeleteMeFlag)
                {
                    sQLiteCommand.Parameters.Add("interfaceType", System.Data.DbType.Int32).Value = (int)scanner.InterfaceBaseType;
                    sQLiteCommand.Parameters.Add("interfaceId", System.Data.DbType.Int32).Value = null;
                }
                else
                {
                    sQLiteCommand.Parameters.Add("interfaceType", System.Data.DbType.Int32).Value = scanner.SerialInterface.InterfaceBaseType;
                    sQLiteCommand.Parameters.Add("interfaceId", System.Data.DbType.Int32).Value = scanner.SerialInterface.Port;
                }
                sQLiteCommand.Parameters.Add("type", System.Data.DbType.Int32).Value = scanner.Type;
                sQLiteCommand.Parameters.Add("description", System.Data.DbType.String).Value = scanner.Description;
                sQLiteCommand.Parameters.Add("parameters", System.Data.DbType.String).Value = scanner.ScannerParameter.ToJson();
                result = sQLiteCommand.ExecuteNonQuery();
                // Only when the insert returns something other than -1 is the new id fetched with
                // GetIndexOfRow from the id column of Scanners and stored on the scanner. Later
                // updates can then address this row through scanner.Id.
                if (result != -1)
                {
                    scanner.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "Scanners", "id");
                }
            }
            return result;
        }
    }
}
