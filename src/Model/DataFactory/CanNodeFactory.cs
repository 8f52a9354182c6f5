using System;
using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Maps CanNodes rows of a module database.
    /// </summary>
    public class CanNodeFactory : SmartFactory
    {
        public CanNodeFactory()
        {
            sqlTableName = "CanNodes";
            sqlSelectText = "SELECT * FROM " + sqlTableName;
        }

        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            CanNode canNode = new CanNode(moduleNr)
            {
                Id = GetInt32FieldValue(sQLiteDataReader, "ID"),
                BusId = GetInt32FieldValue(sQLiteDataReader, "BUSID"),
                Type = GetInt32FieldValue(sQLiteDataReader, "TYPE"),
                Description = GetStringFieldValue(sQLiteDataReader, "DESCRIPTION", ""),
                ProductCode = GetInt64FieldValue(sQLiteDataReader, "PRODUCTCODE"),
                CanNodeStateInfo = new CanNodeStateInfo(GetInt64FieldValue(sQLiteDataReader, "STATEINFO"))
            };
            int lockType = GetInt32FieldValue(sQLiteDataReader, "LOCKTYPE");
            if (lockType != Int32.MinValue)
            {
                canNode.SetLockDisplayLock(new LockDisplayLock(moduleNr, (LockTypeEnum)lockType, GetInt32FieldValue(sQLiteDataReader, "LOCKINDEX")));
            }
            return canNode;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int rowsEffected = -1;
            CanNode canNode = GetCanNode(smartProduct);
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = GetUpdateText();
                AddInsertParameters(sqlCommand, canNode);
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = dbKey.Key1.KeyInt32;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        protected virtual string GetUpdateText()
        {
            return "UPDATE CanNodes SET busId=:busId, type=:type, description=:description, productCode=:productCode, lockType=:lockType, lockIndex=:lockIndex, stateInfo=:stateInfo WHERE id=:id";
        }

        protected virtual string GetInsertText()
        {
            return "INSERT INTO CanNodes (busId, type, description, productCode, lockType, lockIndex, stateInfo) VALUES (:busId, :type, :description, :productCode, :lockType, :lockIndex, :stateInfo)";
        }

        protected virtual void AddInsertParameters(SQLiteCommand sqlCommand, CanNode canNode)
        {
            sqlCommand.Parameters.Add("busId", DbType.Int32).Value = canNode.BusId;
            sqlCommand.Parameters.Add("type", DbType.Int32).Value = canNode.Type;
            sqlCommand.Parameters.Add("description", DbType.String).Value = canNode.Description;
            sqlCommand.Parameters.Add("productCode", DbType.Int64).Value = canNode.ProductCode;
            sqlCommand.Parameters.Add("lockType", DbType.Int32).Value = canNode.LockDisplayLock == null ? (object)DBNull.Value : (int)canNode.LockDisplayLock.Type;
            sqlCommand.Parameters.Add("lockIndex", DbType.Int32).Value = canNode.LockDisplayLock == null ? (object)DBNull.Value : canNode.LockDisplayLock.Index;
            sqlCommand.Parameters.Add("stateInfo", DbType.Int64).Value = canNode.CanNodeStateInfo == null ? 0 : canNode.CanNodeStateInfo.Value;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanNode canNode = GetCanNode(smartProduct);
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = GetInsertText();
                AddInsertParameters(sqlCommand, canNode);
                rowsEffected = sqlCommand.ExecuteNonQuery();
                if (rowsEffected != -1)
                {
                    canNode.Id = GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, sqlTableName, "id");
                    if (smartProduct is CircuitBoard circuitBoard)
                    {
                        circuitBoard.SetCanNode(canNode);
                    }
                }
            }
            return rowsEffected;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int rowsEffected = -1;
            CanNode canNode = GetCanNode(smartProduct);
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM CanNodes WHERE id=:id";
                sqlCommand.Parameters.Add("id", DbType.Int32).Value = canNode.Id;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        /// <summary>
        /// Deletes the node at the bus address of canNode in the database of this factory
        /// (a node another module of the domain also holds).
        /// </summary>
        internal int DeleteCanNodeByBusId(CanNode canNode)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, canNode.ModuleNr)))
            {
                sqlCommand.CommandText = "DELETE FROM CanNodes WHERE busId=:busId";
                sqlCommand.Parameters.Add("busId", DbType.Int32).Value = canNode.BusId;
                rowsEffected = sqlCommand.ExecuteNonQuery();
            }
            return rowsEffected;
        }

        /// <summary>
        /// Circuit boards are stored as their CAN node.
        /// </summary>
        private static CanNode GetCanNode(SmartProduct smartProduct)
        {
            if (smartProduct is CircuitBoard circuitBoard)
            {
                return circuitBoard.CanNode;
            }
            return (CanNode)smartProduct;
        }
    }

    /// <summary>
    /// From major version 52 on a node also carries the domain flag doNotTouch.
    /// </summary>
    public class CanNodeFactory_52 : CanNodeFactory
    {
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            CanNode canNode = (CanNode)base.NewSmartProduct(moduleNr, sQLiteDataReader);
            canNode.DoNotTouch = GetBooleanFieldValue(sQLiteDataReader, "DONOTTOUCH");
            return canNode;
        }

        protected override string GetUpdateText()
        {
            return "UPDATE CanNodes SET busId=:busId, type=:type, description=:description, productCode=:productCode, lockType=:lockType, lockIndex=:lockIndex, stateInfo=:stateInfo, doNotTouch=:doNotTouch WHERE id=:id";
        }

        protected override string GetInsertText()
        {
            return "INSERT INTO CanNodes (busId, type, description, productCode, lockType, lockIndex, stateInfo, doNotTouch) VALUES (:busId, :type, :description, :productCode, :lockType, :lockIndex, :stateInfo, :doNotTouch)";
        }

        protected override void AddInsertParameters(SQLiteCommand sqlCommand, CanNode canNode)
        {
            base.AddInsertParameters(sqlCommand, canNode);
            sqlCommand.Parameters.Add("doNotTouch", DbType.Boolean).Value = canNode.DoNotTouch;
        }

        /// <summary>
        /// Writes only the doNotTouch flag of the node with the given key.
        /// </summary>
        internal int UpdateDoNotToutch(DBKey dbKey, CanNode canNode)
        {
            int rowsEffected = -1;
            using (SQLiteCommand sqlCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, canNode.ModuleNr)))
            {
                SqlCommandGenerator cmd = new SqlCommandGenerator(sqlCommand, sqlTableName);
                cmd.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
                cmd.AddParameterBoolean("doNotTouch", canNode.DoNotTouch);
                rowsEffected = cmd.GetUpdateCommand().ExecuteNonQuery();
            }
            return rowsEffected;
        }
    }
}
