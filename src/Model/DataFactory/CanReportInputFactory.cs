/*
 * Maps rows of the CanFailureInputs table in a module's configuration SQLite database to
 * CanFailureInput objects and back. NewSmartProduct builds one object from a reader row.
 * UpdateData, AddData and DeleteData each run one command on that module's configuration
 * connection and return the affected row count from ExecuteNonQuery. AddData then reads back the
 * id the database assigned and stores it in the object.
 */
using ObsaTra.Model.Data;
using System;
using System.Data.SQLite;

namespace ObsaTra.Model.DataFactory
{
  public class CanFailureInputFactory : SmartFactory
  {
    public CanFailureInputFactory()
    {
      sqlTableName = "CanFailureInputs";
      // Every column is selected, and NewSmartProduct picks the ones it needs by name.
      sqlSelectText = "SELECT * FROM " + sqlTableName;
    }

    protected override SmartProduct NewSmartProduct(short moduleNr, SQLiteDataReader sQLiteDataReader)
    {
      // The ID column becomes the object's id through the constructor, together with the module
      // number.
      CanFailureInput canReportInput = new CanFailureInput(moduleNr, GetInt32FieldValue(sQLiteDataReader, "ID"))
      {
        ModuleNr = moduleNr,
        Number = GetInt32FieldValue(sQLiteDataReader, "NUMBER"),
        Severity = (ServertyEnum)GetInt32FieldValue(sQLiteDataReader, "SEVERITY"),
        Text = GetStringFieldValue(sQLiteDataReader, "TEXT"),
        DisplayIds = GetStringFieldValue(sQLiteDataReader, "DISPLAYIDS"),
        RepeatIntervalSeconds = GetInt32FieldValue(sQLiteDataReader, "REPEATINTERVALSECONDS"),
        LockWhenActive = (LockWhenActiveEnum)GetInt32FieldValue(sQLiteDataReader, "LOCKWHENACTIVE"),
      };
      // Only the node's key is loaded, built from CANNODEID; the node object is a placeholder
      // until CanFailureInputCtl.SetCanNodes swaps in the reservoir's instance.
      canReportInput.SetCanNode(new CanNode(moduleNr, DBUtilities.CreateDbKeyNullable(moduleNr, GetInt32FieldValue(sQLiteDataReader, "CANNODEID"))));
      return canReportInput;
    }

    internal override int UpdateData(SmartProduct smartProduct, DBKey dbKey)
    {
      int numberOfAffectedRows = -1; // Fehlerfall

      CanFailureInput canReportInput = (CanFailureInput)smartProduct;

      using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
      {
        SqlCommandGenerator sqlCommandGenerator = new SqlCommandGenerator(sQLiteCommand, "CanFailureInputs", false);
        // The id is taken from the dbKey argument, not from the object, so the row written is the
        // one the caller names.
        sqlCommandGenerator.AddParameterInt32("id", dbKey.Key1.KeyInt32, true);
        // CanNode must not be null here, or reading its Id throws a NullReferenceException.
        sqlCommandGenerator.AddParameterInt32("canNodeId", canReportInput.CanNode.Id, false);
        sqlCommandGenerator.AddParameterInt32("number", canReportInput.Number, false);
        sqlCommandGenerator.AddParameterInt32("severity", (Int32)canReportInput.Severity, false);
        sqlCommandGenerator.AddParameterString("text", canReportInput.Text, false);
        sqlCommandGenerator.AddParameterString("displayIds", canReportInput.DisplayIds, false);
        sqlCommandGenerator.AddParameterInt32("repeatIntervalSeconds", canReportInput.RepeatIntervalSeconds, false);
        sqlCommandGenerator.AddParameterInt32("lockWhenActive", (Int32)canReportInput.LockWhenActive, false);
        numberOfAffectedRows = sqlCommandGenerator.GetUpdateCommand().ExecuteNonQuery();
      }

      return numberOfAffectedRows;
    }

    internal override int AddData(SmartProduct smartProduct)
    {
      int numberOfAffectedRows = -1; // Fehlerfall

      CanFailureInput canReportInput = (CanFailureInput)smartProduct;

      using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
      {
        // The id column is left out of the insert, so the database assigns it.
        sQLiteCommand.CommandText = "INSERT INTO CanFailureInputs (canNodeId, number, severity, text, displayIds, repeatIntervalSeconds, lockWhenActive) VALUES (:canNodeId, :number, :severity, :text, :displayIds, :repeatIntervalSeconds, :lockWhenActive)";
        sQLiteCommand.Parameters.Add("canNodeId", System.Data.DbType.Int32).Value = canReportInput.CanNode.Id;
        sQLiteCommand.Parameters.Add("number", System.Data.DbType.Int32).Value = canReportInput.Number;
        sQLiteCommand.Parameters.Add("severity", System.Data.DbType.Int32).Value = canReportInput.Severity;
        sQLiteCommand.Parameters.Add("text", System.Data.DbType.String).Value = canReportInput.Text;
        sQLiteCommand.Parameters.Add("displayIds", System.Data.DbType.String).Value = canReportInput.DisplayIds;
        sQLiteCommand.Parameters.Add("repeatIntervalSeconds", System.Data.DbType.Int32).Value = canReportInput.RepeatIntervalSeconds;
        sQLiteCommand.Parameters.Add("lockWhenActive", System.Data.DbType.Int32).Value = canReportInput.LockWhenActive;
        numberOfAffectedRows = sQLiteCommand.ExecuteNonQuery();

        if (numberOfAffectedRows != -1)
        {
          canReportInput.ModuleNr = smartProduct.ModuleNr;
          // The new id is fetched through the table's id column and written into the object, so
          // later updates and deletes find this row.
          canReportInput.Id = this.GetIndexOfRow(DbId.CONFIG_MODULE, smartProduct.ModuleNr, "CanFailureInputs", "id");
        }
      }

      return numberOfAffectedRows;
    }

    internal override int DeleteData(SmartProduct smartProduct)
    {
      int numberOfAffectedRows = -1; // Fehlerfall

      CanFailureInput canReportInput = (CanFailureInput)smartProduct;

      using (SQLiteCommand sQLiteCommand = new SQLiteCommand(GetConnection(DbId.CONFIG_MODULE, smartProduct.ModuleNr)))
      {
        sQLiteCommand.CommandText = "DELETE FROM CanFailureInputs WHERE id=:id";
        // Unlike UpdateData, the row is chosen by the object's own Id.
        sQLiteCommand.Parameters.Add("id", System.Data.DbType.Int32).Value = canReportInput.Id;
        numberOfAffectedRows = sQLiteCommand.ExecuteNonQuery();
      }

      return numberOfAffectedRows;
    }
  }
}
