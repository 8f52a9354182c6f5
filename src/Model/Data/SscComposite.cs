/*
 * Models a group of networked modules, tracks whether they are in sync, and resolves which network
 * address to use for each module from its role. SscComposite owns the module list and looks
 * modules up by id, most often to reach a secondary module's configuration master through its
 * ConfigMaster id. Change detection compares "id:hash" strings against hashes stored per module,
 * with id 0 reserved for a separate master hash; a sync call re-arms the hash baseline for the
 * next comparison. SscModule instances are filled one property at a time through SetParameter,
 * where Int32.MinValue marks any integer field that has not been set. CircuitBoardParam is a
 * separate holder of board capability counts with empty defaults.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ObsaTra.Model.Data
{
    using NetworkStateValue = NetworkState;

    #region Composite

    [Serializable]
    public class SscComposite
    {
        public bool RefreshHashValues { get; set; }
        public string HashValueMaster { get; set; }
        public List<SscModule> Modules { get; set; }
        public bool ObsatraChanged { get; set; }
        public DateTime ObsatraChangedDate { get; set; }
        public bool ConfigChanged { get; set; }
        public DateTime ConfigChangedDate { get; set; }
        public bool ObsatraIsOnline { get; set; }
        public string IpAddress { get; set; }
        public bool StillSearching { get; set; }


        /// <summary>
        /// The starting IpAddress is copied from the global configuration singleton, so that
        /// configuration must be readable before any composite is built.
        /// </summary>
        public SscComposite()
        {
            this.Modules = new List<SscModule>();
            this.HashValueMaster = "";
            // RefreshHashValues starts true, so the first IsHasValesEqual call adopts the incoming
            // hashes as the baseline instead of comparing them.
            this.RefreshHashValues = true;
            ObsatraIsOnline = false;
            IpAddress = ObsaTraConfig.Instance.ObsaTraIP;
        }

        public void AddModule(SscModule sscModule)
        {
            Modules.Add(sscModule);
        }

        public List<SscModule> GetModules()
        {
            return Modules;
        }

        /// <summary>
        /// Returns the dynamic address to upload to: standalone and master modules use their own
        /// DynIpAddress, while a slave uses the DynIpAddress of the module whose ModuleId equals
        /// its ConfigMaster. A null module, an unresolved master or an unset role (Int32.MinValue)
        /// yields the "?.?.?.?" placeholder.
        /// </summary>
        public string GetUploadIP(SscModule sscModule)
        {
            if (sscModule == null)
                return "?.?.?.?";

            if (sscModule.NetworkState == (int)NetworkState.Standalone
                || sscModule.NetworkState == (int)NetworkState.Master) //Primäre Schankanlage
            {
                return sscModule.DynIpAddress;
            }
            else if (sscModule.NetworkState == (int)NetworkState.Slave) //Sekudäre Schankanlage
            {
                if (GetSscModule(sscModule.ConfigMaster) != null)
                    return GetSscModule(sscModule.ConfigMaster).DynIpAddress;
            }
            return "?.?.?.?";
        }


        /// <summary>
        /// Same role-based resolution as GetUploadIP, but it returns the raw IpAddress through
        /// GetIpAddress(true), so any validated address is ignored.
        /// </summary>
        public string GetIpAddress(SscModule sscModule)
        {
            if (sscModule == null)
                return "?.?.?.?";

            if (sscModule.NetworkState == (int)NetworkState.Standalone
                || sscModule.NetworkState == (int)NetworkState.Master) //Primäre Schankanlage
            {
                return sscModule.GetIpAddress(true);
            }
            else if (sscModule.NetworkState == (int)NetworkState.Slave) //Sekudäre Schankanlage
            {
                if (GetSscModule(sscModule.ConfigMaster) != null)
                    return GetSscModule(sscModule.ConfigMaster).GetIpAddress(true);
            }

            return "?.?.?.?";
        }

        /// <summary>
        /// Falls back to the module's own raw IpAddress when no upload address resolves. Example: a
        /// slave whose ConfigMaster is 7 while no module 7 exists gets "?.?.?.?" from GetUploadIP,
        /// so its own IpAddress is returned. A null module goes through GetIpAddress, which yields
        /// the placeholder again.
        /// </summary>
        public string GetUploadOrIpAddress(SscModule sscModule)
        {
            string upload = GetUploadIP(sscModule);

            if (String.IsNullOrEmpty(upload) || upload.Equals("?.?.?.?")) //jeder Slave braucht auch seine eigene IP
                upload = sscModule != null ? sscModule.GetIpAddress(true) : GetIpAddress(sscModule);

            return upload;
        }
        
        public void MarkSyncedAfterUpload()
        {
            SetSyncron(DateTime.Now);
        }

        public void MarkSyncedAfterDownload()
        {
            SetSyncron(DateTime.Now);
        }

        /// <summary>
        /// Clears both change flags, stamps both dates with the given time, and re-arms
        /// RefreshHashValues so that the next hash list received becomes the new baseline.
        /// </summary>
        public void SetSyncron(DateTime dateTime)
        {
            RefreshHashValues = true;
            ObsatraChanged = false;
            ObsatraChangedDate = dateTime;
            ConfigChanged = false;
            ConfigChangedDate = dateTime;
        }

       

        /// <summary>
        /// Each entry must have the form "moduleId:hash", with id 0 standing for the master hash.
        /// When RefreshHashValues is set, the list is stored first, so the comparison then runs
        /// against the values just stored. It fails on any malformed entry, any unknown module id
        /// or any mismatching hash.
        /// </summary>
        public bool IsHasValesEqual(List<String> hashValues)
        {
            if(RefreshHashValues)
                SetHashValues(hashValues);

            foreach (String hashValue in hashValues)
            {
                String[] split = hashValue.Split(new Char[] { ':' });
                // A hash that itself contains ':' splits into more than two parts and is treated
                // as a mismatch.
                if (split.Length != 2)
                    return false;

                // A non-numeric id makes Convert.ToInt32 throw a FormatException rather than
                // return false.
                int moduleId = Convert.ToInt32(split[0]);
                String hashValueModul = split[1];
                if (moduleId.Equals(0))
                {
                    if (String.IsNullOrEmpty(HashValueMaster))
                        return false;
                    else
                    {
                        if (!HashValueMaster.Equals(hashValueModul))
                            return false;
                    }
                }
                else
                {
                    SscModule sscModule = GetSscModule(moduleId);
                    if (sscModule == null)
                        return false;

                    // A module with no stored hash accepts any value. For example, "3:abc" matches
                    // when module 3 exists and its HashValueModul is null.
                    if(sscModule.HashValueModul != null)
                        if (!sscModule.HashValueModul.Equals(hashValueModul))
                            return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Entries for unknown module ids are skipped. The first malformed entry stops the loop, so
        /// later entries stay unstored, yet RefreshHashValues is still cleared afterwards.
        /// </summary>
        public void SetHashValues(List<String> hashValues)
        {
            foreach (String hashValue in hashValues)
            {
                String[] split = hashValue.Split(new Char[] { ':' });
                if (split.Length != 2)
                    break;

                int moduleId = Convert.ToInt32(split[0]);
                String hashValueModul = split[1];
                if (moduleId.Equals(0))
                {
                    HashValueMaster = hashValueModul;
                }
                else
                {
                    SscModule sscModule = GetSscModule(moduleId);
                    if (sscModule != null)
                        sscModule.HashValueModul = hashValueModul;
                }
            }
            RefreshHashValues = false;
        }

        
        public String ToJson()
        {
            String json = JsonConvert.SerializeObject(this);
            return json;
        }

        /// <summary>
        /// Linear search that returns the first module with a matching id, or null when none
        /// matches.
        /// </summary>
        public SscModule GetSscModule(int moduleId)
        {
            foreach (SscModule module in Modules)
            {
                if (module.ModuleId == moduleId)
                    return module;
            }

            return null;
        }

       

        /// <summary>
        /// Gives every module the same version string.
        /// </summary>
        internal void SetVersion(String version)
        {
            foreach (SscModule module in Modules)
                module.Version = version;
        }

        /// <summary>
        /// Builds one "id:hash" entry per module, in list order. It produces no "0:" master entry,
        /// and a module with no hash gives an entry such as "5:".
        /// </summary>
        internal List<String> GetHashValues()
        {
            List<String> hashValues = new List<string>();
            foreach (SscModule module in Modules)
                hashValues.Add(module.ModuleId + ":" + module.HashValueModul);
            return hashValues;
        }

        internal void SetConfigChanged(bool configChanged, DateTime configChangedDate)
        {
            ConfigChanged = configChanged;
            ConfigChangedDate = configChangedDate;
        }

        internal void SetObsatraChanged(bool obsatraChanged, DateTime obsatraChangedDate)
        {
            ObsatraChanged = obsatraChanged;
            ObsatraChangedDate = obsatraChangedDate;
        }
    }

    #endregion


    #region Modul

    /// <summary>
    /// A single module: its addresses, its network role (NetworkState, with a slave's master named
    /// by ConfigMaster), its hash and the children attached to it.
    /// </summary>
    [Serializable]
    public class SscModule
    {
        public string MacAddress { get; set; }
        /// <summary>
        /// The raw address can only be read through GetIpAddress, DisplayMember or ToString,
        /// because its getter is private.
        /// </summary>
        public string IpAddress { private get; set; }
        public string IpAddress2 { private get; set; }
        public string DynIpAddress { get; set; }
        public string IpAddressValidated { get; set; }
        public string SubMask { get; set; }

        public int ModuleId { get; set; }
        public string Version { get; set; }
        public String ConnectionMode { get; set; }
        public int NetworkState { get; set; } //NetworkState: 0 SSC_ST = Standalone; 1 SSC_M = Master; 2 SSC_S = Slave
        public int ConfigMaster { get; set; }
        public int DataMaster { get; set; }
        public string ModuleName { get; set; }
        public string HashValueModul { get; set; }

        public string Gateway { get; set; }
        public string Enabled { get; set; }
        public string DHCP { get; set; }
        public string DNS0 { get; set; }
        public string DNS1 { get; set; }
        public string UpdatedAt { get; set; }
        /// <summary>
        /// A public field rather than a property.
        /// </summary>
        public bool isOnline = false;

        public List<SscModule> Childs { get; set; }

        /// <summary>
        /// ComboboxBox Anzeige in MainWindow.
        /// </summary>
        public String DisplayMember
        {
            get
            {
                // Prefers the validated address when it is non-null, even if it is empty, and
                // otherwise shows the raw IpAddress.
                if(IpAddressValidated != null)
                    return IpAddressValidated + " " + ModuleName + " [" + Version + "]";
                else
                    return IpAddress + " " + ModuleName + " [" + Version + "]";
            }
        }

        public string ToJson()
        {
            String json = JsonConvert.SerializeObject(this);
            return json;
        }

        /// <summary>
        /// All integer identifiers start at Int32.MinValue, the value that GetConnectionMode and
        /// the other role checks read as "unknown". Addresses start as the "?.?.?.?" placeholder.
        /// </summary>
        public SscModule()
        {
            IpAddress = "?.?.?.?";
            DynIpAddress = "?.?.?.?";
            ModuleId = Int32.MinValue;
            NetworkState = Int32.MinValue;
            ConfigMaster = Int32.MinValue;
            DataMaster = Int32.MinValue;
            IpAddressValidated = null;
            Childs = new List<SscModule>();
        }

        public SscModule(int moduleId)
        {
            IpAddress = "?.?.?.?";
            DynIpAddress = "?.?.?.?";
            ModuleId = moduleId;
            NetworkState = Int32.MinValue;
            ConfigMaster = Int32.MinValue;
            DataMaster = Int32.MinValue;
            IpAddressValidated = null;
            Childs = new List<SscModule>();
        }

        /// <summary>
        /// Presets only the raw address. The id and role stay unset until SetParameter fills them.
        /// </summary>
        public SscModule(String ipAddress)
        {
            IpAddress = ipAddress;
            DynIpAddress = "?.?.?.?";
            ModuleId = Int32.MinValue;
            NetworkState = Int32.MinValue;
            ConfigMaster = Int32.MinValue;
            DataMaster = Int32.MinValue;
            IpAddressValidated = null;
            Childs = new List<SscModule>();
        }

        /// <summary>
        /// Passing true always returns the raw IpAddress. Otherwise a non-empty validated address
        /// wins, and an empty or null one falls back to the raw address.
        /// </summary>
        public String GetIpAddress(bool notValidated = false)
        {
            if (notValidated)
                return IpAddress;

            if (!String.IsNullOrEmpty(IpAddressValidated))
                return IpAddressValidated;
            else
                return IpAddress;
        }

        public String GetIpAddress2()
        {
            return IpAddress2;
        }

        public override String ToString()
        {
            if (IpAddressValidated != null)
                return "IpAddressValidated: " + IpAddressValidated + " " + ModuleName + " [" + Version + ", IP:" + IpAddress + ", IP2:" + IpAddress2 + "]";
            else
                return "IpAddressValidated:  unknown  " + ModuleName + " [" + Version + ", IP:" + IpAddress + ", IP2:" + IpAddress2 + "]";
        }

        public String GetConnectionMode()
        {
            // Any value other than unset, 0, 1 or 2 maps to an error text that names the
            // NetworkState.
            if (NetworkState == Int32.MinValue)
                return Ausgabetexte.InterconnectionModeUnknown;
            else if (NetworkState == (int)NetworkStateValue.Standalone)
                return Ausgabetexte.StandAlone;
            else if (NetworkState == (int)NetworkStateValue.Master)
                return Ausgabetexte.Master;
            else if (NetworkState == (int)NetworkStateValue.Slave)
                return Ausgabetexte.Slave;
            else return Ausgabetexte.Error + " NetworkState SSC";
        }

        #region SET

        /// <summary>
        /// Maps device property names to fields, with case-sensitive matching. DataMaster and
        /// ConfigMaster are converted through Util.ToIntOrDefault, with Int32.MinValue passed as
        /// the default. IF0Address writes the raw IpAddress that the composite's address resolution
        /// returns.
        /// </summary>
        internal void SetParameter(string property, string value)
        {

            if (property.Equals("DynIpAddress"))
                DynIpAddress = value;
            else if (property.Equals("IF0Netmask"))
                SubMask = value;
            else if (property.Equals("IF0Gateway"))
                Gateway = value;
            else if (property.Equals("IF0Enabled"))
                Enabled = value;
            else if (property.Equals("IF0Address"))
                IpAddress = value;
            else if (property.Equals("DhcpEnabled"))
                DHCP = value;
            else if (property.Equals("DataMaster"))
                DataMaster = Util.ToIntOrDefault(value, Int32.MinValue);
            else if (property.Equals("DNS1"))
                DNS1 = value;
            else if (property.Equals("DNS0"))
                DNS0 = value;
            else if (property.Equals("UpdatedAt"))
                UpdatedAt = value;
            else if (property.Equals("ConnectionMode"))
            {
                ConnectionMode = value;
                // Only the exact words Master, Slave and Standalone set a role. For example,
                // "master" in lower case resets NetworkState to unset, then logs a warning and
                // shows a modal message box.
                if (ConnectionMode.Equals("Master"))
                    NetworkState = (int)NetworkStateValue.Master;
                else if (ConnectionMode.Equals("Slave"))
                    NetworkState = (int)NetworkStateValue.Slave;
                else if (ConnectionMode.Equals("Standalone"))
                    NetworkState = (int)NetworkStateValue.Standalone;
                else
                {
                    NetworkState = Int32.MinValue;
                    LogWriter.Instance.Log(MessageType.WARNING, "ConnectionMode has to be in [Master, Slave, Standalone] " + property + " " + value);
                    System.Windows.Forms.MessageBox.Show("ConnectionMode has to be in [Master,Slave,Standalone] " + property + " " + value,
                        Ausgabetexte.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            else if (property.Equals("ConfigMaster"))
                ConfigMaster = Util.ToIntOrDefault(value, Int32.MinValue);
            else if (property.Equals("IpUpload"))
            {
                //do nothing
            }
            else
            {
                // Unknown properties are always logged. The message box is skipped only when the
                // configured UpdateClass equals HandleLog.Newest.
                LogWriter.Instance.Log(MessageType.WARNING, "Unknown Property in SscComposite " + property + " " + value);
                if (ObsaTraConfig.Instance.UpdateClass != UpdateDemand.HandleLog.Newest)
                    System.Windows.Forms.MessageBox.Show("Unknown Property in SscComposite " + property + " " + value,
                    Ausgabetexte.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        #endregion SET

        /// <summary>
        /// Replaces any existing child that has the same MacAddress, so repeated reports of one
        /// device keep a single entry, now placed at the end of the list.
        /// </summary>
        public void AddChild(SscModule sscModule)
        {
            SscModule c = Childs.Find(item => item.MacAddress.Equals(sscModule.MacAddress));
            if (c != null)
            {
                Childs.Remove(c);
            }

            Childs.Add(sscModule);
        }
    }

    #endregion


    [Serializable]
    public class CircuitBoardParam
    {
        public CircuitBoardEnum CircuitBoardEnum { get; set; }
        public string ProductCodePrefix { get; set; }

        public int[] AddressSpace { get; set; }
        public bool HasLock { get; set; }
        public int FlowCounterQuantity { get; set; }
        public int ValvesQuantity { get; set; }
        public int EmptyIndicatorsQuantity { get; set; }
        public int FailureInputsQuantity { get; set; }
        public int TempSensorsQuantity { get; set; }
        public int KeyQuantity { get; set; }
        public int ScalesQuantity { get; set; }
        public int ScaleDoorSensorsQuantity { get; set; }
        /// <summary>
        /// Defaults describe an unknown board with no capabilities: the prefix "0000", an empty
        /// address space and every count set to zero.
        /// </summary>
        public CircuitBoardParam()
        {
            this.CircuitBoardEnum = CircuitBoardEnum.UNKNOWN;
            ProductCodePrefix = "0000";
            AddressSpace = new int[] { };
            HasLock = false;
            FlowCounterQuantity = 0;
            ValvesQuantity = 0;
            EmptyIndicatorsQuantity = 0;
            FailureInputsQuantity = 0;
            TempSensorsQuantity = 0;
            KeyQuantity = 0;
            ScalesQuantity = 0;
            ScaleDoorSensorsQuantity = 0;
        }
    }
}
