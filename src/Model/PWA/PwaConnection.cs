using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ObsaTra.Model.PWA
{
    /// <summary>
    /// The web app's data as loaded (operators, their locations and devices) and the device
    /// chosen for remote tasks.
    /// </summary>
    public class PwaConnection
    {
        private readonly PWAHelper pwaHelper = new PWAHelper();

        internal List<PwaOperator> PwaOperators { get; private set; } = new List<PwaOperator>();

        internal PwaDevice PwaDevice { get; set; }

        /// <summary>
        /// Ausgabetexte.Ok when the device list was loaded, otherwise the error text.
        /// </summary>
        internal async Task<string> LoadDataAsync()
        {
            try
            {
                List<PwaOperator> pwaOperators = await pwaHelper.SscApiDevivesAsync(0);
                if (pwaOperators == null)
                {
                    return Ausgabetexte.NoConnectionTo.Replace("{0}", ObsaTraConfig.Instance.GetPWABaseURL());
                }
                PwaOperators = pwaOperators;
                return Ausgabetexte.Ok;
            }
            catch (Exception e)
            {
                LogWriter.Instance.Log(MessageType.WARNING, "PWA: " + e.Message);
                return Ausgabetexte.NoConnectionTo.Replace("{0}", ObsaTraConfig.Instance.GetPWABaseURL()) + Environment.NewLine + e.Message;
            }
        }

        internal IEnumerable<PwaDevice> GetDevices()
        {
            return PwaOperators.SelectMany(o => o.Locations).SelectMany(l => l.Devices);
        }

        /// <summary>
        /// A new task of the chosen device with the given kind; FrmPwaCrtTask fills times and
        /// details.
        /// </summary>
        internal PwaTask NewTask(string task, string taskDetail1 = null)
        {
            return new PwaTask { DeviceId = PwaDevice.DeviceId, Task = task, TaskDetail1 = taskDetail1 };
        }

        /// <summary>
        /// Sends the task to the chosen device; returns the task as the web app stored it, null on
        /// an error.
        /// </summary>
        internal Task<PwaTask> CreateTaskAsync(PwaTask pwaTask)
        {
            return pwaHelper.SscCreateTaskAsync((int)PwaDevice.DeviceId, pwaTask);
        }

        internal Task<List<PwaTask>> GetTasksAsync()
        {
            return pwaHelper.SscGetTasksAsync((int)PwaDevice.DeviceId);
        }

        internal Task<bool> DeleteTaskAsync(PwaTask pwaTask)
        {
            return pwaHelper.SscDeleteTaskAsync((int)PwaDevice.DeviceId, pwaTask);
        }
    }
}
