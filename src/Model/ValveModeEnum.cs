/*
 * Defines two modes, CALL_SIGNAL and REFRESH; this file declares only the values.
 */
using System.Windows.Forms;
using ObsaTra.Formulare;
using ObsaTra.Model;
using ObsaTra.Controls;

namespace ObsaTra.Model
{
    ///////////////////////////////////////////////////////////////////////////////////////////////////////////////
    public enum ValveModeEnum
    {
        CALL_SIGNAL,
        REFRESH
    };

}
