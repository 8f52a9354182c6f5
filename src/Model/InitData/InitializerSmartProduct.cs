using System;
using System.Collections.Generic;

namespace ObsaTra.Model.InitData
{
    /// <summary>
    /// Vorbelegung neuer Datensätze eines Typs: FirstInit ohne Vorlage, NextInit mit dem zuletzt
    /// eingefügten Datensatz als Vorlage, InitUpdate übernimmt einen neu eingefügten Datensatz in die
    /// Vorlage.
    /// </summary>
    internal abstract class InitializerSmartProduct
    {
        internal abstract void FirstInit(SmartProduct smartProduct);

        internal abstract void NextInit(SmartProduct smartProduct, SmartProduct initData);

        internal abstract void InitUpdate(SmartProduct oldInit, SmartProduct newInit);

        internal abstract SmartProduct Clone(SmartProduct smartProduct);

        /// <summary>
        /// Erste freie Nummer ab start; 0, wenn keine mehr frei ist.
        /// </summary>
        internal int GetNumberAvailable(List<int> available, int start)
        {
            if (available == null) return 0;
            int result = Int32.MaxValue;
            foreach (int number in available)
            {
                if (number >= start && number < result)
                {
                    result = number;
                }
            }
            return result == Int32.MaxValue ? 0 : result;
        }
    }
}
