/*
 * Converts rows of the Cashes table in a module's configuration database into Cash objects, and
 * writes Cash objects back to that table. NewSmartProduct builds one Cash from a reader row.
 * UpdateData, AddData and DeleteData each open a command on the CONFIG_MODULE connection for the
 * product's module number. A cash's interface is stored as two columns, an interface type and an
 * interface id, and the id's meaning depends on the type: a network interface id, a serial port,
 * or no interface at all. Reading and both write paths must agree on this pair, so a change to one
 * branch set needs matching changes in the others.
 */
using System;
using System.Data.SQLite;
using System.Linq;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Factory for managing Cash entities in the database.
    /// </summary>
    public class CashFactory : SmartFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CashFactory"/> class.
        /// </summary>
        public CashFactory()
        {
            // These are set once per factory and used by the SmartFactory base; selecting every
            // column lets NewSmartProduct read each field by name.
            sqlTableName = "Cashes";
            sqlSelectText = "SELECT * FROM Cashes";
        }

        /// <summary>
        /// Creates a new <see cref="SmartProduct"/> instance from database row.
        /// </summary>
        /// <param name="moduleNr">The module number.</param>
        /// <param name="sQLiteDataReader">The data reader.</param>
        /// <returns>New Cash object.</returns>
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            // The Cash is created with the row's moduleNr, so it is later saved through the same
            // module's connection.
            ObsaTra.Model.Data.Cash cash = new ObsaTra.Model.Data.Cash(moduleNr);
            cash.Id = GetInt32FieldValue(sQLiteDataReader, "ID");
            // The stored integers are cast without a range check, so an unknown value becomes an
            // unnamed enum value rather than an error.
            InterfaceBaseTypeEnum interfaceBaseType = (InterfaceBaseTypeEnum)GetInt32FieldValue(sQLiteDataReader, "INTERFACETYPE");
            CashEntryProtocolEnum cashEntryProtocol = (CashEntryProtocolEnum)GetInt32FieldValue(sQLiteDataReader, "PROTOCOL");
            int interfaceId = GetInt32FieldValue(sQLiteDataReader, "INTERFACEID");
            
            // Only NETWORK and SERIAL_ONBOARD restore an interface; any other stored type,
            // including HTTP_SERIES and UNDEFINED as written by the save methods, leaves both
            // interfaces null. A row saved with HTTP_SERIES therefore reads back with no
            // interface, and saving it again reaches the Protocol branch.
            if (interfaceBaseType == InterfaceBaseTypeEnum.NETWORK)
            {
                cash.SetSerialInterface(null);
                // Only the network interface's Id is filled in here; this method loads none of its
                // other settings.
                cash.SetNetworkInterface(new ObsaTra.Model.Data.NetworkInterface(moduleNr));
                cash.NetworkInterface.Id = interfaceId;
            }
            else if (interfaceBaseType == InterfaceBaseTypeEnum.SERIAL_ONBOARD)
            {
                ObsaTra.Model.Data.SerialInterface serialInterface = new ObsaTra.Model.Data.SerialInterface(moduleNr);
                // For a serial interface, the interfaceId column holds the port number, which is
                // stored together with the type.
                serialInterface.SetTypeAndPort(interfaceBaseType, interfaceId);
                cash.SetSerialInterface(serialInterface);
                cash.SetNetworkInterface(null);
            }
            else
            {
                // Both interfaces are cleared so that the Cash carries neither one.
                cash.SetSerialInterface(null);
                cash.SetNetworkInterface(null);
            }

            // Set remaining attributes
            cash.Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION");
            cash.Protocol = cashEntryProtocol;
            cash.Flags = GetInt32FieldValue(sQLiteDataReader, "FLAGS");
            cash.TimeoutMs = GetInt32FieldValue(sQLiteDataReader, "TIMEOUTMS");
            cash.Mode = GetInt32FieldValue(sQLiteDataReader, "MODE");
            cash.ForwardBon = GetBooleanFieldValue(sQLiteDataReader, "FORWARDBON");
            cash.PrintTicket = GetBooleanFieldValue(sQLiteDataReader, "PRINTTICKET");
            
            return cash;
        }

        /// <summary>
        /// Updates existing Cash in database.
        /// </summary>
        /// <param name="smartProduct">The Cash to update.</param>
        /// <param name="dbKey">The database key for location.</param>
        /// <returns>Number of affected rows.</returns>
        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            // This -1 is replaced by the ExecuteNonQuery result whenever the command runs.
            int retValue = -1;
            Model.Data.Cash cash = (Model.Data.Cash)smartProduct;

            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                
                SqlCommandGenerator gen = new SqlCommandGenerator(command, "Cashes", false);
                // The row to change is chosen by dbKey.Key1 rather than cash.Id, and this is the
                // only parameter passed with true.
                gen.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                    
                // The branches are checked in order: a network interface takes precedence over a
                // serial one, so if both are set only the network interface is saved. The
                // HTTP_SERIES type is written only when there is no interface and Protocol is
                // HTTP.
                if (cash.NetworkInterface != null)
                {
                    // Network Interface: interfaceType=5, interfaceId=Id of the network interface
                    gen.AddParameterInt32("interfaceType", (int)InterfaceBaseTypeEnum.NETWORK, false);
                    gen.AddParameterInt32("interfaceId", cash.NetworkInterface.Id, false);
                }
                else if (cash.SerialInterface != null)
                {
                    // Serial Interface: interfaceType und interfaceId vom SerialInterface übernehmen
                    int serialInterfaceTypeDb = (int)cash.SerialInterface.InterfaceBaseType;
                    // The type comes from the SerialInterface itself, so NewSmartProduct restores
                    // the interface only when that type is SERIAL_ONBOARD.
                    gen.AddParameterInt32("interfaceType", serialInterfaceTypeDb, false);
                    gen.AddParameterInt32("interfaceId", cash.SerialInterface.Port, false);
                }
                else if (cash.Protocol == CashEntryProtocolEnum.HTTP)
                {
                    // Reiner HTTP-Protokoll ohne Interface-Binding
                    gen.AddParameterInt32("interfaceType", (int)InterfaceBaseTypeEnum.HTTP_SERIES, false);
                    // int.MinValue is written as the interface id when no interface is bound.
                    gen.AddParameterInt32("interfaceId", int.MinValue, false);
                }
                else
                {
                    // Fallback: Kein Interface
                    gen.AddParameterInt32("interfaceType", (int)InterfaceBaseTypeEnum.UNDEFINED, false);
                    gen.AddParameterInt32("interfaceId", int.MinValue, false);
                }

                gen.AddParameterString("description", cash.Description, false);
                gen.AddParameterInt32("protocol", (int)cash.Protocol, false);
                gen.AddParameterInt32("flags", cash.Flags, false);
                gen.AddParameterInt32("timeoutMs", cash.TimeoutMs, false);
                gen.AddParameterInt32("mode", cash.Mode, false);
                gen.AddParameterBoolean("forwardBon", cash.ForwardBon, false);
                gen.AddParameterBoolean("printTicket", cash.PrintTicket, false);

                // The result is the number of rows changed, which is 0 when no row has the key's
                // id.
                retValue = gen.GetUpdateCommand().ExecuteNonQuery();
            }

            return retValue;
        }

        /// <summary>
        /// Adds new Cash to database.
        /// </summary>
        /// <param name="smartProduct">The Cash to add.</param>
        /// <returns>Number of affected rows.</returns>
        internal override int AddData(SmartProduct smartProduct)
        {
            int retValue = -1;
            Model.Data.Cash cash = (Model.Data.Cash)smartProduct;

            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                // The id column is omitted, so the database assigns it; the statement binds its
                // values through the named parameters added below.
                command.CommandText = "INSERT INTO Cashes (interfaceType, interfaceId, description, protocol, flags, timeoutMs, mode, forwardBon, printTicket) " +
                    "VALUES (:interfaceType, :interfaceId, :description, :protocol, :flags, :timeoutMs, :mode, :forwardBon, :printTicket)";
                
                if (cash.NetworkInterface != null)
                {
                    // Network Interface: interfaceType=5, interfaceId=Id of the network interface
                    command.Parameters.Add("interfaceType", System.Data.DbType.Int32).Value = (int)InterfaceBaseTypeEnum.NETWORK;
                    command.Parameters.Add("interfaceId", System.Data.DbType.Int32).Value = cash.NetworkInterface.Id;
                }
                else if (cash.SerialInterface != null)
                {
                    // Serial Interface: interfaceType=1, interfaceId vom SerialInterface übernehmen
                    command.Parameters.Add("interfaceType", System.Data.DbType.Int32).Value = 1;
                    // The serial type is written as the literal 1 here, while UpdateData writes
                    // SerialInterface.InterfaceBaseType.
                    command.Parameters.Add("interfaceId", System.Data.DbType.Int32).Value = cash.SerialInterface.Port;
                }
                else if (cash.Protocol == CashEntryProtocolEnum.HTTP)
                {
                    // Reiner HTTP-Protokoll ohne Interface-Binding
                    command.Parameters.Add("interfaceType", System.Data.DbType.Int32).Value = (int)InterfaceBaseTypeEnum.HTTP_SERIES;
                    // Without an interface, the id is passed as null here, whereas UpdateData
                    // writes int.MinValue.
                    command.Parameters.Add("interfaceId", System.Data.DbType.Int32).Value = null;
                }
                else
                {
                    // Fallback: Kein Interface
                    command.Parameters.Add("interfaceType", System.Data.DbType.Int32).Value = (int)InterfaceBaseTypeEnum.UNDEFINED;
                    command.Parameters.Add("interfaceId", System.Data.DbType.Int32).Value = null;
                }

                command.Parameters.Add("description", System.Data.DbType.String).Value = cash.Description;
                command.Parameters.Add("protocol", System.Data.DbType.Int32).Value = cash.Protocol;
                command.Parameters.Add("flags", System.Data.DbType.Int32).Value = cash.Flags;
                command.Parameters.Add("timeoutMs", System.Data.DbType.Int32).Value = cash.TimeoutMs;
                command.Parameters.Add("mode", System.Data.DbType.Int32).Value = cash.Mode;
                command.Parameters.Add("forwardBon", System.Data.DbType.Boolean).Value = cash.ForwardBon;
                command.Parameters.Add("printTicket", System.Data.DbType.Boolean).Value = cash.PrintTicket;

                retValue = command.ExecuteNonQuery();

                // The id lookup runs for any result other than -1. For example, a one-row insert
                // returns 1, and cash.Id is then set from GetIndexOfRow on the Cashes id column.
                if (retValue != -1)
                {
                    cash.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "Cashes", "id");
                }
            }

            return retValue;
        }

        /// <summary>
        /// Deletes Cash from database.
        /// </summary>
        /// <param name="smartProduct">The Cash to delete.</param>
        /// <returns>Number of affected rows.</returns>
        internal override int DeleteData(SmartProduct smartProduct)
        {
            int retValue = -1;
            Model.Data.Cash cash = (Model.Data.Cash)smartProduct;

            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "DELETE FROM Cashes WHERE id=:id";
                // The row is chosen by cash.Id, not by a DBKey as in UpdateData, so the Cash must
                // already hold its stored id; a missing row gives 0.
                command.Parameters.Add("id", System.Data.DbType.Int32).Value = cash.Id;
                retValue = command.ExecuteNonQuery();
            }

            return retValue;
        }
    }
}
