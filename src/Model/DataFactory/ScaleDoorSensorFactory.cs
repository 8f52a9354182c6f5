/*
 * Stores scale door sensors in the ScaleDoorSensors table of a module's configuration database and
 * rebuilds them from it. A row holds only the sensor number and the id of its CAN node. Reading
 * turns that id into an attached CanNode object, and both writes read CanNode.Id back, so a sensor
 * needs a CanNode before it is saved. The public UpdateData opens and disposes the command, and a
 * private overload fills and runs it.
 */
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persistence for ScaleDoorSensor objects, kept to two data columns besides the id.
    /// </summary>
    public class ScaleDoorSensorFactory : SmartFactory
    {
        public ScaleDoorSensorFactory()
        {
            this.sqlTableName = "ScaleDoorSensors";
            this.sqlSelectText = "SELECT * FROM " + this.sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            // The row id goes to the constructor together with the module number, and NUMBER is
            // set in the initializer.
            ScaleDoorSensor scaleDoorSensor = new ScaleDoorSensor(moduleNr, GetInt32FieldValue(sQLiteDataReader, "ID"))
            {
                ModuleNr = moduleNr,
                Number = GetInt32FieldValue(sQLiteDataReader, "NUMBER"),
            };

            // CANNODEID is wrapped by DBUtilities.CreateDbKeyNullable before it becomes the
            // CanNode's key.
            scaleDoorSensor.SetCanNode(new CanNode(moduleNr, DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID"))));
            return scaleDoorSensor;
        }

        /// <summary>
        /// Does the update on a command the caller owns and has already tied to a connection; it
        /// neither opens nor disposes anything.
        /// </summary>
        private int UpdateData(DBKey dbKey, ScaleDoorSensor myScaleDoorSensor, SQLiteCommand command)
        {
            SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, this.sqlTableName);
            // dbKey.Key1 picks the row, so the sensor's own Id is not used for the update.
            sqlCmdGen.AddParameterInt32("id", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
            sqlCmdGen.AddParameterInt32("canNodeId", myScaleDoorSensor.CanNode.Id);
            sqlCmdGen.AddParameterInt32("number", myScaleDoorSensor.Number);
            int count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            return count;
        }

        /// <summary>
        /// Creates the command on the sensor module's configuration connection and disposes it once
        /// the private overload has run.
        /// </summary>
        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            ScaleDoorSensor myScaleDoorSensor = (ScaleDoorSensor)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                count = UpdateData(dbKey, myScaleDoorSensor, command);
            }
            return count;
        }

        /// <summary>
        /// Inserts a sensor; on success the object takes the id that GetIndexOfRow reads back for
        /// this table.
        /// </summary>
        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            ScaleDoorSensor myScaleDoorSensor = (ScaleDoorSensor)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "INSERT INTO " + this.sqlTableName + " (canNodeId, number) " +
                                                  "VALUES (:canNodeId, :number)";

                // CanNode is dereferenced without a null check, here and in the update.
                command.Parameters.Add("canNodeId", DbType.Int32).Value = myScaleDoorSensor.CanNode.Id;
                command.Parameters.Add("number", DbType.Int32).Value = myScaleDoorSensor.Number;

                count = command.ExecuteNonQuery();

                if (count != -1)
                {
                    myScaleDoorSensor.ModuleNr = smartProduct.ModuleNr;
                    myScaleDoorSensor.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, this.sqlTableName, "id");
                }
            }
            return count;
        }

        /// <summary>
        /// Deletes the row whose id equals the sensor's own Id and returns the affected row count.
        /// </summary>
        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            ScaleDoorSensor myCanScaleDoorSensor = (ScaleDoorSensor)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "DELETE FROM " + this.sqlTableName + " WHERE id=:id";
                command.Parameters.Add("id", DbType.Int32).Value = myCanScaleDoorSensor.Id;

                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
