using System;
using System.Collections.Generic;

namespace ObsaTra.Model.Export
{
    /// <summary>
    /// Basis eines Exports: Name, Datensätze und je Datensatz eine Zeile mit den Spalten der
    /// Überschrift.
    /// </summary>
    public abstract class SmartProductExport
    {
        protected List<SmartProduct> smartProducts = new List<SmartProduct>();
        protected string name = "";
        protected int count;

        internal abstract string[] GetHeader();

        internal abstract float[] GetHeaderWidths();

        internal abstract string[] GetExportData(SmartProduct smartProduct);

        /// <summary>
        /// Zahl als Text; leer für Int32.MinValue (kein Wert).
        /// </summary>
        protected string GetString(int value)
        {
            return value == Int32.MinValue ? "" : value.ToString();
        }
    }
}
