/*
 * Stores printers in the Printers table of a module's configuration database and rebuilds them
 * from it. A printer row records one interface as a type code plus an id, and the id's meaning
 * depends on the type. NewSmartProduct turns the code into at most one attached network or serial
 * interface, or the USB flag. UpdateData and AddData go the other way, checking network, then
 * serial, then USB, so a printer carrying more than one is saved as the first one found. Each
 * write opens its own command on the connection that GetConnection returns for the printer's
 * module and disposes it afterwards.
 */
using ObsaTra.Model.Data;
using System.Data;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persistence for Printer objects, one row per printer, read with an unfiltered select over
    /// the whole table.
    /// </summary>
    public class PrinterFactory : SmartFactory
    {
        public PrinterFactory()
        {
            this.sqlTableName = "Printers";
            this.sqlSelectText = "SELECT * FROM Printers";
        }

        /// <summary>
        /// Builds one Printer from the reader's current row, using the module number the caller
        /// passes in rather than a column.
        /// </summary>
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            Printer newPrinter = new Printer(moduleNr);
            newPrinter.Id = GetInt32FieldValue(sQLiteDataReader, "ID");
            newPrinter.Type = GetInt32FieldValue(sQLiteDataReader, "TYPE");
            newPrinter.Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION");
            // Starts as false so that only the USB branch below can set it true.
            newPrinter.USBInterface = false;
            // The stored integer is cast without a range check, so a code that matches none of the
            // three named branches ends up in the final else, with no interface attached.
            InterfaceBaseTypeEnum interfaceType = (InterfaceBaseTypeEnum) GetInt32FieldValue(sQLiteDataReader, "INTERFACETYPE");
            int interfaceId = GetInt32FieldValue(sQLiteDataReader, "INTERFACEID");
            // For NETWORK the id is the network interface's Id, for SERIAL_ONBOARD it is passed on
            // as a port, and for USB it is ignored.
            if (interfaceType == InterfaceBaseTypeEnum.NETWORK)
            {
                newPrinter.SetSerialInterface(null);
                newPrinter.SetNetworkInterface(new NetworkInterface(moduleNr));
                newPrinter.NetworkInterface.Id = interfaceId;
            }
            else if (interfaceType == InterfaceBaseTypeEnum.SERIAL_ONBOARD)
            {
                SerialInterface newSerialInterface = new SerialInterface(moduleNr);
                // Example: a row with INTERFACETYPE SERIAL_ONBOARD and INTERFACEID 3 creates a
                // SerialInterface whose SetTypeAndPort receives 3 as the port, and UpdateData
                // later writes SerialInterface.Port back into interfaceId.
                newSerialInterface.SetTypeAndPort(interfaceType, interfaceId);
                newPrinter.SetSerialInterface(newSerialInterface);
                newPrinter.SetNetworkInterface(null);
            }
            else if (interfaceType == InterfaceBaseTypeEnum.USB)
            {
                newPrinter.SetSerialInterface(null);
                newPrinter.SetNetworkInterface(null);
                newPrinter.USBInterface = true;
            }
            else
            {
                // Covers NO_INTERFACE and any unexpected code by clearing both interface
                // references, with USBInterface still false.
                newPrinter.SetSerialInterface(null);
                newPrinter.SetNetworkInterface(null);
            }
            return newPrinter;
        }

        /// <summary>
        /// The row to change is chosen by dbKey.Key1, not by the printer's own Id, so the caller
        /// decides which row is overwritten.
        /// </summary>
        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            Printer myPrinter = (Printer)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, "Printers");
                // Only id is marked as the update or where condition; every other parameter is a
                // column value.
                sqlCmdGen.AddParameterInt32("id", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterInt32("type", myPrinter.Type);
                sqlCmdGen.AddParameterString("description", myPrinter.Description);
                // An interface whose DeleteMeFlag is set is skipped, so the next check is tried
                // instead. Example: a flagged network interface, no serial interface and
                // USBInterface false write NO_INTERFACE.
                if (myPrinter.NetworkInterface != null && !myPrinter.NetworkInterface.DeleteMeFlag)
                {
                    sqlCmdGen.AddParameterInt32("interfaceType", (int)InterfaceBaseTypeEnum.NETWORK);
                    sqlCmdGen.AddParameterInt32("interfaceId", myPrinter.NetworkInterface.Id);
                }
                else if (myPrinter.SerialInterface != null && !myPrinter.SerialInterface.DeleteMeFlag)
                {
                    sqlCmdGen.AddParameterInt32("interfaceType", (int)InterfaceBaseTypeEnum.SERIAL_ONBOARD);
                    sqlCmdGen.AddParameterInt32("interfaceId", myPrinter.SerialInterface.Port);
                }
                else if (myPrinter.USBInterface)
                {
                    sqlCmdGen.AddParameterInt32("interfaceType", (int)InterfaceBaseTypeEnum.USB);
                    // The one-argument overload adds interfaceId without a value, because a USB
                    // printer has no interface id.
                    sqlCmdGen.AddParameterInt32("interfaceId");
                }
                else
                {
                    sqlCmdGen.AddParameterInt32("interfaceType", (int)InterfaceBaseTypeEnum.NO_INTERFACE);
                    sqlCmdGen.AddParameterInt32("interfaceId");
                }
                // Returns the row count from ExecuteNonQuery; -1 stays only if the command is
                // never run.
                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        /// <summary>
        /// Inserts a new row and, on success, stores the read-back row id in the printer's Id.
        /// </summary>
        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            Printer myPrinter = (Printer)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                // The placeholders are named, so each parameter binds by name and the order of the
                // Add calls below need not follow the column list.
                command.CommandText = "INSERT INTO Printers (interfaceType, interfaceId, type, description) " +
                                                  "VALUES (:interfaceType, :interfaceId, :type, :description)";

                // Unlike UpdateData, this check ignores DeleteMeFlag; any non-null network
                // interface wins, then serial, then USB.
                if (myPrinter.NetworkInterface != null)
                {
                    command.Parameters.Add("interfaceType", DbType.Int32).Value = (int)InterfaceBaseTypeEnum.NETWORK;
                    command.Parameters.Add("interfaceId", DbType.Int32).Value = myPrinter.NetworkInterface.Id;
                }
                else if (myPrinter.SerialInterface != null)
                {
                    command.Parameters.Add("interfaceType", DbType.Int32).Value = (int)InterfaceBaseTypeEnum.SERIAL_ONBOARD;
                    command.Parameters.Add("interfaceId", DbType.Int32).Value = myPrinter.SerialInterface.Port;
                }
                else if (myPrinter.USBInterface)
                {
                    command.Parameters.Add("interfaceType", DbType.Int32).Value = (int)InterfaceBaseTypeEnum.USB;
                    // No interface id exists for USB or for no interface, so interfaceId is given
                    // a null value.
                    command.Parameters.Add("interfaceId", DbType.Int32).Value = null;
                }
                else
                {
                    command.Parameters.Add("interfaceType", DbType.Int32).Value = (int)InterfaceBaseTypeEnum.NO_INTERFACE;
                    command.Parameters.Add("interfaceId", DbType.Int32).Value = null;
                }
                command.Parameters.Add("type", DbType.Int32).Value = myPrinter.Type;
                command.Parameters.Add("description", DbType.String).Value = myPrinter.Description;

                count = command.ExecuteNonQuery();

                // GetIndexOfRow is asked for the id column of Printers on the same module, and its
                // result becomes the printer's Id.
                if (count != -1)
                {
                    myPrinter.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "Printers", "id");
                }
            }
            return count;
        }

        /// <summary>
        /// Deletes by the printer's own Id, so the object must carry the id of the row it came from
        /// or was inserted as.
        /// </summary>
        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            Printer myPrinter = (Printer)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "DELETE FROM Printers WHERE id=:id";
                command.Parameters.Add("id", DbType.Int32).Value = myPrinter.Id;

                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
