using System.Data;
using System.Data.SQLite;
using ObsaTra.Model.Data;

namespace ObsaTra.Model.DataFactory
{
    /// <summary>
    /// Base of the versioned factories of the single Module settings row of a module database.
    /// </summary>
    public abstract class ModuleFactory : SmartFactory
    {
        public ModuleFactory()
        {
            sqlTableName = "Module";
            sqlSelectText = "SELECT * FROM Module";
        }

        internal override int AddData(SmartProduct smartProduct)
        {
            int result = -1;
            Module module = (Module)smartProduct;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sQLiteCommand.CommandText = "INSERT INTO Module (name, language, timezone, hwPlattform) VALUES (:name, :language, :timezone, :hwPlattform)";
                sQLiteCommand.Parameters.Add("name", DbType.String).Value = module.Name ?? "";
                sQLiteCommand.Parameters.Add("language", DbType.String).Value = module.Language;
                sQLiteCommand.Parameters.Add("timezone", DbType.String).Value = module.Timezone;
                sQLiteCommand.Parameters.Add("hwPlattform", DbType.Int32).Value = module.HwPlattform;
                result = sQLiteCommand.ExecuteNonQuery();
            }
            return result;
        }

        internal override int DeleteData(SmartProduct smartProduct)
        {
            int result = -1;
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
            {
                sQLiteCommand.CommandText = "DELETE FROM Module";
                result = sQLiteCommand.ExecuteNonQuery();
            }
            return result;
        }
    }
}
