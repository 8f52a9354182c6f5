/*
 * Stores scales in the Scales table of a module's configuration database and rebuilds them from
 * it. A row holds a scale's number, name and mode, the ids of its CAN node, door and container
 * scale pool, and nine integer settings for relevance, validity, drift and adjustment.
 * NewSmartProduct copies the integer columns into properties and attaches a CanNode, ScaleDoor and
 * ContainerScalePool built from their ids. UpdateData and AddData write the same fifteen data
 * columns; a missing door or pool becomes an empty id. A scale needs a CanNode before either
 * write, since CanNode.Id is read without a check.
 */
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Persistence for Scale objects, the widest of these factories with fifteen data columns
    /// besides the id.
    /// </summary>
    public class ScaleFactory : SmartFactory
    {
        public ScaleFactory()
        {
            this.sqlTableName = "Scales";
            this.sqlSelectText = "SELECT * FROM " + this.sqlTableName;
        }

        /// <summary>
        /// Reads each column of the current row by its upper-case name into the property of the
        /// same meaning; only MODE is cast, to ScaleModeEnum.
        /// </summary>
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            Scale scale = new Scale(moduleNr, GetInt32FieldValue(sQLiteDataReader, "ID"))
            {
                Number = GetInt32FieldValue(sQLiteDataReader, "NUMBER"),
                Name = GetStringFieldValue(sQLiteDataReader, "NAME"),
                Mode = (ScaleModeEnum) GetInt32FieldValue(sQLiteDataReader, "MODE"),
                RelevanceTimeoutSeconds = GetInt32FieldValue(sQLiteDataReader, "RELEVANCETIMEOUTSECONDS"),
                RelevanceThresholdDigits = GetInt32FieldValue(sQLiteDataReader, "RELEVANCETHRESHOLDDIGITS"),
                ValidityThresholdDigits = GetInt32FieldValue(sQLiteDataReader, "VALIDITYTHRESHOLDDIGITS"),
                DriftThresholdDigits = GetInt32FieldValue(sQLiteDataReader, "DRIFTTHRESHOLDDIGITS"),
                DriftLimitMl = GetInt32FieldValue(sQLiteDataReader, "DRIFTLIMITML"),
                AdjustedTaraDigits = GetInt32FieldValue(sQLiteDataReader, "ADJUSTEDTARADIGITS"),
                AdjustedGrossDigits = GetInt32FieldValue(sQLiteDataReader, "ADJUSTEDGROSSDIGITS"),
                AdjustedContentUnits = GetInt32FieldValue(sQLiteDataReader, "ADJUSTEDCONTENTUNITS"),
                DigitsPerContentUnit = GetInt32FieldValue(sQLiteDataReader, "DIGITSPERCONTENTUNIT"),
            };

            // Only the CAN node id goes through DBUtilities.CreateDbKeyNullable; the door and pool
            // objects receive the raw ids from their columns.
            scale.SetCanNode(new CanNode(moduleNr, DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID"))));
            // A ScaleDoor object is passed here for every row read, whatever DOORID holds; the
            // null checks in the writes apply to scales whose door reference is null.
            scale.SetScaleDoor(new ScaleDoor(moduleNr, GetInt32FieldValue(sQLiteDataReader, "DOORID")));
            scale.SetContainerScalePool(new ContainerScalePool(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CONTAINERSCALEPOOLID")));
            return scale;
        }

        /// <summary>
        /// Overwrites the row chosen by dbKey.Key1 with all fifteen data columns and returns the
        /// affected row count.
        /// </summary>
        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = -1;
            Scale myScale = (Scale)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, this.sqlTableName);
                // Only id is marked as the update or where condition; the other fifteen parameters
                // become column values.
                sqlCmdGen.AddParameterInt32("id", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
                sqlCmdGen.AddParameterInt32("canNodeId", myScale.CanNode.Id);
                sqlCmdGen.AddParameterInt32("number", myScale.Number);
                sqlCmdGen.AddParameterString("name", myScale.Name);
                sqlCmdGen.AddParameterInt32("mode", (int)myScale.Mode);
                // With no door attached, the one-argument overload adds doorId without a value
                // instead of dereferencing a null reference.
                if (myScale.ScaleDoor != null)
                {
                    sqlCmdGen.AddParameterInt32("doorId", myScale.ScaleDoor.Id);
                }
                else
                {
                    sqlCmdGen.AddParameterInt32("doorId");
                }
                // The pool column follows the same rule as the door: the Id when a pool is
                // attached, no value otherwise.
                if (myScale.ContainerScalePool != null)
                {
                    sqlCmdGen.AddParameterInt32("containerScalePoolId", myScale.ContainerScalePool.Id);
                }
                else
                {
                    sqlCmdGen.AddParameterInt32("containerScalePoolId");
                }
                // These nine settings are written as plain integers, with none of the adjusted
                // values passed through a helper.
                sqlCmdGen.AddParameterInt32("relevanceTimeoutSeconds", myScale.RelevanceTimeoutSeconds);
                sqlCmdGen.AddParameterInt32("relevanceThresholdDigits", myScale.RelevanceThresholdDigits);
                sqlCmdGen.AddParameterInt32("validityThresholdDigits", myScale.ValidityThresholdDigits);
                sqlCmdGen.AddParameterInt32("driftThresholdDigits", myScale.DriftThresholdDigits);
                sqlCmdGen.AddParameterInt32("driftLimitMl", myScale.DriftLimitMl);
                sqlCmdGen.AddParameterInt32("adjustedTaraDigits", myScale.AdjustedTaraDigits);
                sqlCmdGen.AddParameterInt32("adjustedGrossDigits", myScale.AdjustedGrossDigits);
                sqlCmdGen.AddParameterInt32("adjustedContentUnits", myScale.AdjustedContentUnits);
                sqlCmdGen.AddParameterInt32("digitsPerContentUnit", myScale.DigitsPerContentUnit);

                count = sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
            return count;
        }

        /// <summary>
        /// Inserts a scale; on success the object takes the id that GetIndexOfRow reads back for
        /// this table.
        /// </summary>
        internal override int AddData(SmartProduct smartProduct)
        {
            int count = -1;
            Scale myScale = (Scale)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                // Fifteen columns with fifteen named placeholders, and each of them gets exactly
                // one parameter below.
                command.CommandText = "INSERT INTO " + this.sqlTableName + " (canNodeId, number, name, mode, doorId, containerScalePoolId, relevanceTimeoutSeconds, relevanceThresholdDigits, validityThresholdDigits, driftThresholdDigits, driftLimitMl, adjustedTaraDigits, adjustedGrossDigits, adjustedContentUnits, digitsPerContentUnit) " +
                                                  "VALUES (:canNodeId, :number, :name, :mode, :doorId, :containerScalePoolId, :relevanceTimeoutSeconds, :relevanceThresholdDigits, :validityThresholdDigits, :driftThresholdDigits, :driftLimitMl, :adjustedTaraDigits, :adjustedGrossDigits, :adjustedContentUnits, :digitsPerContentUnit)";

                command.Parameters.Add("canNodeId", DbType.Int32).Value = myScale.CanNode.Id;
                command.Parameters.Add("number", DbType.Int32).Value = myScale.Number;
                command.Parameters.Add("name", DbType.String).Value = myScale.Name;
                // The enum is assigned directly, while UpdateData casts Mode to int first.
                command.Parameters.Add("mode", DbType.Int32).Value = myScale.Mode;
                if (myScale.ScaleDoor != null)
                {
                    command.Parameters.Add("doorId", DbType.Int32).Value = myScale.ScaleDoor.Id;
                }
                else
                {
                    // A scale without a door is inserted with a null doorId.
                    command.Parameters.Add("doorId", DbType.Int32).Value = null;
                }
                if (myScale.ContainerScalePool != null)
                {
                    command.Parameters.Add("containerScalePoolId", DbType.Int32).Value = myScale.ContainerScalePool.Id;
                }
                else
                {
                    // Likewise a scale without a pool gets a null containerScalePoolId.
                    command.Parameters.Add("containerScalePoolId", DbType.Int32).Value = null;
                }
                command.Parameters.Add("relevanceTimeoutSeconds", DbType.Int32).Value = myScale.RelevanceTimeoutSeconds;
                command.Parameters.Add("relevanceThresholdDigits", DbType.Int32).Value = myScale.RelevanceThresholdDigits;
                command.Parameters.Add("validityThresholdDigits", DbType.Int32).Value = myScale.ValidityThresholdDigits;
                command.Parameters.Add("driftThresholdDigits", DbType.Int32).Value = myScale.DriftThresholdDigits;
                command.Parameters.Add("driftLimitMl", DbType.Int32).Value = myScale.DriftLimitMl;
                // Only the three adjusted values go through DBUtilities.GetIntOrNull on insert;
                // UpdateData writes them unchanged.
                command.Parameters.Add("adjustedTaraDigits", DbType.Int32).Value = DBUtilities.GetIntOrNull(myScale.AdjustedTaraDigits);
                command.Parameters.Add("adjustedGrossDigits", DbType.Int32).Value = DBUtilities.GetIntOrNull(myScale.AdjustedGrossDigits);
                command.Parameters.Add("adjustedContentUnits", DbType.Int32).Value = DBUtilities.GetIntOrNull(myScale.AdjustedContentUnits);
                command.Parameters.Add("digitsPerContentUnit", DbType.Int32).Value = myScale.DigitsPerContentUnit;
                count = command.ExecuteNonQuery();

                // ExecuteNonQuery returns the affected row count, and any result other than -1
                // leads to reading back the id.
                if (count != -1)
                {
                    myScale.ModuleNr = smartProduct.ModuleNr;
                    myScale.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, this.sqlTableName, "id");
                }
            }
            return count;
        }

        /// <summary>
        /// Deletes by the scale's own Id; it does not touch the door, pool or CAN node rows that
        /// the scale refers to.
        /// </summary>
        internal override int DeleteData(SmartProduct smartProduct)
        {
            int count = -1;
            Scale myScale = (Scale)smartProduct;
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                command.CommandText = "DELETE FROM " + this.sqlTableName + " WHERE id=:id";
                command.Parameters.Add("id", DbType.Int32).Value = myScale.Id;

                count = command.ExecuteNonQuery();
            }
            return count;
        }
    }
}
