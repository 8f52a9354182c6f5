using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Scales from major version 66: also the fields UcScales shows from that version (active,
    /// capacity, info, unit, format, scalingFactor).
    /// </summary>
    public class ScaleFactory_66 : ScaleFactory
    {
        protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
        {
            Scale scale = (Scale)base.NewSmartProduct(moduleNr, sQLiteDataReader);
            scale.Active = GetInt32FieldValue(sQLiteDataReader, "ACTIVE");
            scale.Capacity = GetInt32FieldValue(sQLiteDataReader, "CAPACITY");
            scale.Info = GetStringFieldValue(sQLiteDataReader, "INFO");
            scale.Unit = GetStringFieldValue(sQLiteDataReader, "UNIT");
            scale.Format = GetInt32FieldValue(sQLiteDataReader, "FORMAT");
            scale.ScalingFactor = GetDoubleFieldValue(sQLiteDataReader, "SCALINGFACTOR");
            return scale;
        }

        internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
        {
            int count = base.UpdateData(smartProduct, dbKey);
            return count == 1 ? UpdateFields66((Scale)smartProduct, dbKey) : count;
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int count = base.AddData(smartProduct);
            return count == 1 ? UpdateFields66((Scale)smartProduct, smartProduct.DBKey) : count;
        }

        private int UpdateFields66(Scale scale, DBKey dbKey)
        {
            using (SQLiteCommand command = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, scale.ModuleNr)))
            {
                SqlCommandGenerator sqlCmdGen = new SqlCommandGenerator(command, this.sqlTableName);
                sqlCmdGen.AddParameterInt32("active", scale.Active);
                sqlCmdGen.AddParameterInt32("capacity", scale.Capacity);
                sqlCmdGen.AddParameterString("info", scale.Info);
                sqlCmdGen.AddParameterString("unit", scale.Unit);
                sqlCmdGen.AddParameterInt32("format", scale.Format);
                sqlCmdGen.AddParameterDouble("scalingFactor", scale.ScalingFactor);
                sqlCmdGen.AddParameterInt32("id", dbKey.Key1.KeyInt32, updateOrWhereCondition: true);
                return sqlCmdGen.GetUpdateCommand().ExecuteNonQuery();
            }
        }
    }
}
