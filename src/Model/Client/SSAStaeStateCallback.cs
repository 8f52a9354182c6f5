/*
 * Declares two callback signatures: one without arguments and one receiving an SscModule.
 */
using ObsaTra.Model.Components;

namespace ObsaTra.Model.Client
{
    public delegate void SSAStateCallback();
    public delegate void SSAUdpCallback(SscModule sscModule);
}
