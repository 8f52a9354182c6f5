/*
 * Closes the data loader's connections and then waits in two-second sleeps with no exit condition,
 * so the callback runs only once an exception leaves the loop.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ObsaTra.DataManager;
using ObsaTra.Model;
using ObsaTra.Model.Components;

namespace ObsaTra.Formulare
{
    public class Thread_LoadingProgramm
    {
        private readonly ObsatraThreadCallback callback;

        public Thread_LoadingProgramm(ObsatraThreadCallback argCallbackDelegate)
        {
            this.callback = argCallbackDelegate;
        }

        public void InstanceMethodAsync()
        {
            bool returnResultOk = true;

            DataLoaderFactory.Instance.CloseConnections();

            try
            {
                while (true)
                {
                    Thread.Sleep(2000);
                }
            }
            catch (Exception e)
            {
                // Leaving the loop through an exception, such as an interrupted sleep, shows and
                // logs it and reports false, so the callback never receives true.
                MessageBox.Show(e.Message);
                LogWriter.Instance.Log(MessageType.ERROR, e.ToString());
                returnResultOk = false;
            }

            this.callback?.Invoke(returnResultOk);
        }
    }
}
