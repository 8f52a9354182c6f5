/*
 * Stores scale doors in the ScaleDoors table of a module's configuration database and rebuilds
 * them from it. A row holds a description, a work mode, a lock given by type and index, and the
 * ids of a valve and a door sensor. On reading, each of these becomes a small object attached to
 * the door. On writing, UpdateData and AddData take the values back out of those objects. Both
 * writes read LockDisplayLock without a null check, so a door must have a lock object before it is
 * saved.
 */
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persistence for ScaleDoor objects, with the table name kept in one field and reused by every
    /// statement.
    /// </summary>
    public class ScaleDoorFactory : SmartFactory
    {
        public ScaleDoorFactory()
        {
            this.sqlTableName = "ScaleDoors";
            this.sqlSelectText = "SELECT * FROM " + this.sqlTableName;
        }

        /// <summary>
        /// Fills the scalar fields in the initializer, then attaches the lock, valve and sensor
        /// objects built from the same row.
        /// </summary>
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            ScaleDoor scaleDoor = new ScaleDoor(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION"),
                Mode = (ScaleDoorWorkModeEnum) GetInt32FieldValue(sQLiteDataReader, "MODE"),
            };

            // The lock is rebuilt from two columns, LOCKTYPE cast to LockTypeEnum and LOCKINDEX,
            // which UpdateData and AddData write back from Type and Index.
            scaleDoor.SetLockDisplayLock(new LockDisplayLock(moduleNr, (LockTypeEnum) GetInt32FieldValue(sQLiteDataReader, "LOCKTYPE"), GetInt32FieldValue(sQLiteDataReader, "LOCKINDEX")));
            // The valve id goes through DBUtilities.CreateDbKeyNullable before it becomes the
            // Valve's key; the sensor below gets its raw id instead.
            scaleDoor.SetValve(new Valve(DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "VALVEID"))));
            scaleDoor.SetScaleDoorSensor(new ScaleDoorSensor(moduleNr, GetInt32FieldValue(sQLiteDataReader, "DOORSENSORID")));
            return scaleDoor;
        }

        /// <summary>
        /// Overwrites the row selected by dbKey.Key1 with the door's current values and returns the
        /// affected row count.
        /// </summary>
        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            ScaleDoor myScaleDoor = (ScaleDoor)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, this.sqlTableName);
                sqlCmdGen.AddParameterInt32("id", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterString("description", myScaleDoor.Description);
                sqlCmdGen.AddParameterInt32("lockIndex", myScaleDoor.LockDisplayLock.Index);
                sqlCmdGen.AddParameterInt32("lockType", (int)myScaleDoor.LockDisplayLock.Type);
                // Valve and sensor ids are taken through DBUtilities.GetIntOrNullKey1, the same
                // helper AddData uses for these columns.
                sqlCmdGen.AddParameterInt32("valveId", DBUtilities.GetIntOrNullKey1(myScaleDoor.Valve));
                sqlCmdGen.AddParameterInt32("doorSensorId", DBUtilities.GetIntOrNullKey1(myScaleDoor.ScaleDoorSensor));
                sqlCmdGen.AddParameterInt32("mode", (int)myScaleDoor.Mode);

                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        /// <summary>
        /// Inserts the door and, when ExecuteNonQuery does not return -1, stores the id that
        /// GetIndexOfRow reads back.
        /// </summary>
        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            ScaleDoor myScaleDoor = (ScaleDoor)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "INSERT INTO " + this.sqlTableName + " (description, lockType, lockIndex, valveId, doorSensorId, mode) " +
                                                  "VALUES (:description, :lockType, :lockIndex, :valveId, :doorSensorId, :mode)";

                // lockIndex is added before lockType although the column list names them the other
                // way round; named placeholders bind by name, so this order has no effect.
                command.Parameters.Add("description", DbType.String).Value = myScaleDoor.Description;
                command.Parameters.Add("lockIndex", DbType.Int32).Value = myScaleDoor.LockDisplayLock.Index;
                command.Parameters.Add("lockType", DbType.Int32).Value = myScaleDoor.LockDisplayLock.Type;
                command.Parameters.Add("valveId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(myScaleDoor.Valve);
                command.Parameters.Add("doorSensorId", DbType.Int32).Value = DBUtilities.GetIntOrNullKey1(myScaleDoor.ScaleDoorSensor);
                // The enum value is assigned directly here, while UpdateData casts Mode to int
                // first.
                command.Parameters.Add("mode", DbType.Int32).Value = myScaleDoor.Mode;

                count = command.ExecuteNonQuery();

                if (count != -1)
                {
                    myScaleDoor.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, this.sqlTableName, "id");
                }
            }
            return count;
        }

        /// <summary>
        /// Deletes by the door's own Id, not by a DBKey as UpdateData does.
        /// </summary>
        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            ScaleDoor myScaleDoor = (ScaleDoor)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "DELETE FROM " + this.sqlTableName + " WHERE id=:id";
                command.Parameters.Add("id", DbType.Int32).Value = myScaleDoor.Id;

                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
