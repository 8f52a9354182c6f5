/*
 * Declares a callback delegate that takes one SscModule and returns nothing.
 */
using ObsaTra.Model.Data;

namespace ObsaTra.Model
{
    public delegate void UdpCallDoneCallback(SscModule sscModule);
}
