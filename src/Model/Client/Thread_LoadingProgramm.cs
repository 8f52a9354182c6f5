/*
 * Runs as a worker thread body that first closes the configuration connections held by
 * DataLoaderFactory and then idles in a loop that sleeps 2000 ms per pass. The loop only ends
 * through an exception. That exception is shown in a message box and logged, and the callback then
 * receives false. The callback, if one was given, is invoked on this worker thread.
 */
using ObsaTra.DataManager;
using System;
using System.Threading;
using System.Windows.Forms;

namespace ObsaTra.Model.Client
{
    public class Thread_LoadingProgramm
    {
        private readonly ObsatraThreadCallback callback;

        public Thread_LoadingProgramm(ObsatraThreadCallback argCallbackDelegate)
        {
            this.callback = argCallbackDelegate;
        }

        // This method will be called when the thread is started.
        public void InstanceMethodAsync()
        {
            bool isSuccessful = true;

            DataLoaderFactory.Instance.CloseKonfigConnections();

            try
            {
                while (true)
                {
                    Thread.Sleep(2000);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogWriter.Instance.Log(MessageType.ERROR, ex.ToString());
                isSuccessful = false;
            }

            callback?.Invoke(isSuccessful);
        }
    }
}
