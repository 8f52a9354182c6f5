/*
 * Polls every module of a network module in a repeating loop until the cancellation token fires.
 * The constructor only stores the interval, the module source and the token. CheckSSAStatesAsync
 * starts the loop: each round awaits a response check for each module in turn, then waits the
 * interval before the next round.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using ObsaTra.Model.Client;
using ObsaTra.Model.Components;
namespace ObsaTra.Model
{
    public delegate void SSAStateCallback();
    public delegate void SSAUdpCallback(SscModule sscModule);
    /// <summary>
    /// Checks Adapter states
    /// </summary>
    public class SSAState
    {
        private readonly SscNetworkModule networkSSAs;

        private readonly int networkUpdateTime;
        private readonly CancellationToken cancellationToken;

        public SSAState(int argNetworkUpdateTime, SscNetworkModule argNetworkSSAs, CancellationToken token)
        {
            networkUpdateTime = argNetworkUpdateTime;
            networkSSAs = argNetworkSSAs;
            cancellationToken = token;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it or catch its exceptions, and failures
        /// are handled inside the loop.
        /// </summary>
        internal async void CheckSSAStatesAsync()
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                foreach (SscModule ssa in networkSSAs.GetModules())
                {
                    // Caught per module, so a failing check is logged and the rest of the round
                    // still runs.
                    try
                    {
                        await ObsaTraClientProzessor.CheckSSAResponse(ssa).ConfigureAwait(false);
                    }
                    catch (Exception e)
                    {
                        LogWriter.Instance.Log(MessageType.ERROR, "Adapter: Error " + e.Message.ToString());
                    }
                }
                try
                {
                    // The interval is in milliseconds, and passing the token ends the wait as soon
                    // as cancellation is requested.
                    await Task.Delay(networkUpdateTime, cancellationToken).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    return;
                }
            }
        }
    }
}
