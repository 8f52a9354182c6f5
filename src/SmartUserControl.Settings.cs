using System;

namespace ObsaTra
{
    public partial class SmartUserControl
    {
        /// <summary>
        /// Used by pages that save on their own: a successful save is announced like SaveDataAndNotify does.
        /// </summary>
        internal void SetStateSaveData(bool saved)
        {
            if (saved)
            {
                SmartUserControlDataSaved?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
