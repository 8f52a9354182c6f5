using System;
using System.Text.RegularExpressions;

namespace ObsaTra.Model.Client
{
    public enum TextMessageType
    {
        REQUEST,
        SUCCESS,
        NO_SUCCESS,
        ERROR,
        SLEEP
    }

    public enum ObsatraThreadNotice
    {
        SELFSERVICE_PASSWORDS_RESET,
        UPLOAD_EXCEPTION
    }

    public delegate void ObsatraThreadCallback(bool success);

    public delegate void ObsatraThreadNotification(ObsatraThreadNotice notice, string text);

    public delegate bool ObsatraSerialMismatchConfirmation(string ip, string serialNumberDevice, string serialNumberConfiguration);

    /// <summary>
    /// Access token of the device API; Expiration is in seconds, -1 = no expiry.
    /// </summary>
    public class SscmToken
    {
        public string Token { get; set; } = "";
        public int Expiration { get; set; } = -1;

        public string GetTokenEncrypt()
        {
            return Uri.EscapeDataString(Token ?? "");
        }
    }

    /// <summary>
    /// Version text of a device, e.g. "66.1.0": Major is its leading number.
    /// </summary>
    public class SsaVersion
    {
        public int Major { get; private set; } = int.MinValue;
        public string Version { get; private set; } = "";

        public void InitByVersion(string version)
        {
            Version = version ?? "";
            Major = DBUtilities.GetSystemVersion(Version);
        }
    }

    /// <summary>
    /// What the configuration can tell about a device before a transfer.
    /// </summary>
    public class SscDeviceVersion
    {
        public static readonly SscDeviceVersion ConfiguratorOffline = new SscDeviceVersion(false, int.MinValue, true);
        public static readonly SscDeviceVersion NotReachable = new SscDeviceVersion(false, int.MinValue, false);

        private readonly bool offline;

        public bool IsReachable { get; }
        public int MajorVersion { get; }

        private SscDeviceVersion(bool isReachable, int majorVersion, bool offline)
        {
            IsReachable = isReachable;
            MajorVersion = majorVersion;
            this.offline = offline;
        }

        public static SscDeviceVersion Reachable(int majorVersion)
        {
            return new SscDeviceVersion(true, majorVersion, false);
        }

        /// <summary>
        /// Null when a transfer may start; else the reason. A configuration of another major
        /// version than the device's can't be transferred (configurationMajor int.MinValue: none open).
        /// </summary>
        public string GetTransferError(string ip, int configurationMajor)
        {
            if (offline) return Ausgabetexte.Offline;
            if (!IsReachable) return Ausgabetexte.NoConnectionTo.Replace("{0}", ip);
            if (configurationMajor != int.MinValue && configurationMajor != MajorVersion)
            {
                return Ausgabetexte.WrongVersion + ": " + ip + " " + MajorVersion + " <> " + configurationMajor;
            }
            return null;
        }
    }

    /// <summary>
    /// Answer of /config/1.0/moduleinfo: lines "ModuleID=..." and "ModuleName=..." of a device
    /// that names itself obsatra.
    /// </summary>
    public class ModuleInfoResponse
    {
        private short moduleId = short.MinValue;

        public string ModuleName { get; private set; } = "";

        public static ModuleInfoResponse Parse(string text)
        {
            if (text == null || !text.ToLower().Contains("obsatra")) return null;
            ModuleInfoResponse result = new ModuleInfoResponse();
            Match id = Regex.Match(text, @"ModuleID=(-?\d+)");
            if (id.Success && short.TryParse(id.Groups[1].Value, out short number)) result.moduleId = number;
            Match name = Regex.Match(text, @"ModuleName=([^\r\n]*)");
            if (name.Success) result.ModuleName = name.Groups[1].Value;
            return result;
        }

        public short GetModuleId()
        {
            return moduleId;
        }
    }

    /// <summary>
    /// Configuration errors sent to the device with an upload.
    /// </summary>
    public class SscUploadReport
    {
        public string User { get; set; }
        public int ErrorCount { get; set; }
        public string[] Errors { get; set; }
    }
}
