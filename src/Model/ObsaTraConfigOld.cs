/*
 * Holds the application's persistent settings as a lazily created singleton, with defaults set in
 * the private constructor. The settings are stored as JSON in a file under IniPath, and the color
 * and font schemes go to a separate scheme file. LoadConfig deserializes the settings file into a
 * temporary object, and Update copies its values into the singleton, replacing missing lists with
 * defaults before loading and validating the schemes. SaveConfig writes the singleton back, first
 * refreshing the salutation modules and the active file path from DataLoaderFactory, and writes
 * the schemes only after the settings file was saved. The stored SscUserLevel is kept apart from
 * the session level in userLoginLevel, which drives the update source and the extended-settings
 * check.
 */
using Newtonsoft.Json;
using ObsaTra.DataManager;
using ObsaTra.Formulare;
using ObsaTra.Model.Components;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ObsaTra.Model
{
    public partial class ObsaTraConfig
    {
        /// <summary>
        /// The file name is joined to IniPath when loading and saving, and to ScriptPath in
        /// GetObsaTraConfigFileName.
        /// </summary>
        private static readonly string obsaTraConfigFileName = "ObsaTraConfig.txt";
        /// <summary>
        /// Backing field for Instance; Update and LoadSchemes write into this object even when
        /// called through another ObsaTraConfig reference.
        /// </summary>
        private static ObsaTraConfig instance;
        public string Description { get; set; }
        public string Language { get; set; }
        public string TempDirectory { get; set; }
        public string AutoUpdaterRootSource { get; set; }
        public int UdpTimeout { get; set; }
        public int SSANetworkUpdateTime { get; set; }
        public string DefaultDatabaseDirectory { get; set; }
        public string DefaultPdfViewer { get; set; }
        /// <summary>
        /// JsonProperty lets Json.NET assign this property during deserialization despite the
        /// private setter, so a value stored in the file replaces the constructor default.
        /// </summary>
        [JsonProperty]
        public string DalretiaFtp { get; private set; }
        public string SscAPIKey { get; set; }

        public bool ExtendedSettingsVisible { get; set; }

        public bool KeyListShowPictureConfValid { get; set; }
        public bool KeyListShowPictureKeyType { get; set; }
        public bool KeyListShowPictureFollowLoans { get; set; }
        public bool KeyListShowPictureNotActive { get; set; }
        public bool KeyListShowPictureActive { get; set; }
        public bool KeyListShowPicturePersonal { get; set; }
        public bool KeyListShowPictureBreakfirst { get; set; }
        public bool KeyListShowPictureDauerportion { get; set; }
        public bool KeyListShowPictureKreditautostart { get; set; }
        public bool KeyListShowPictureStartStopVerhalten { get; set; }

        public int Dsp2800Width { get; set; }
        public int Dsp2800Height { get; set; }
        public float Dsp2800FontSize { get; set; }

        public bool KeyOneClick { get; set; }
        public bool UseProgrammPassword { get; set; }
        public bool OpenLastConfig { get; set; } = false;
        public SscUserLevel SscUserLevel { get; set; }

        public int HttpApiTimeout { get; set; }
        public int HttpApiDownloadTimeout { get; set; }

        public string ScriptPath { get; set; }
        public string IniPath { get; set; }
        public string SchemeFile { get; set; }
        public string ActiveSscFile { get; set; }
        public int ActiveModuleNr { get; set; }
        public string ObsaTraIP { get; set; }
        public bool UcKeySelectArtikelOnlyUnused { get; set; } = true;

        public List<string> LastOpenFiles { get; set; }

        public List<FormPossition> FormPossitions { get; set; }

        public List<string> RibbonEntrys { get; set; }

        public string ActiveSchemeName { get; set; }

        /// <summary>
        /// Private fields are not serialized by Json.NET by default, so the schemes are absent from
        /// ToJson and are stored separately in SchemeFile by SaveConfig.
        /// </summary>
        private List<Tools.Scheme> Schemes;

        public List<SscModule> SalutationModules { get; set; }

        /// <summary>
        /// Zero means the user-level notice in Update has not yet been handled; Update sets it to 1
        /// so later loads skip that step.
        /// </summary>
        public int UserMessageId { get; set; } = 0;

        public string LastUploadIP { get; set; }




        /// <summary>
        /// The first access runs the private constructor and its side effects (directory creation,
        /// logger start, registry read), then starts with CUSTOMER as the session level and empty
        /// lists. Later accesses return the same object.
        /// </summary>
        public static ObsaTraConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ObsaTraConfig();
                    instance.SetLoginLevel(SscUserLevel.CUSTOMER);
                    instance.LastOpenFiles = new List<String>();
                    instance.RibbonEntrys = new List<String>();
                    instance.SalutationModules = new List<SscModule>();
                    instance.FormPossitions = new List<FormPossition>();
                }
                return instance;
            }
        }

        /// <summary>
        /// Session login level, separate from the stored SscUserLevel property and not written by
        /// ToJson because it is a private field.
        /// </summary>
        private SscUserLevel userLoginLevel;
        




        internal SscUserLevel GetLoginLevel()
        {
            return this.userLoginLevel;
        }

        /// <summary>
        /// True when the session level was changed away from the stored SscUserLevel, for example a
        /// CUSTOMER profile currently running as DEVELOPMENT.
        /// </summary>
        internal bool ForeignLogin()
        {
            return !this.GetLoginLevel().Equals(this.SscUserLevel);
        }

        internal void SetLoginLevel(SscUserLevel sscUserLevel)
        {
            userLoginLevel = sscUserLevel;
        }

        /// <summary>
        /// Puts the session level back to the stored SscUserLevel, undoing any SetLoginLevel call.
        /// </summary>
        internal void ResetLoginLevel()
        {
            userLoginLevel = SscUserLevel;
        }

        public List<Tools.Scheme> GetSchemes()
        {
            return Schemes;
        }

        /// <summary>
        /// Replaces the stored scheme whose Name matches the argument and makes it the active
        /// scheme. If several share the name the last one found is replaced; if none matches,
        /// neither the list nor ActiveSchemeName changes.
        /// </summary>
        internal void UpdateScheme(Tools.Scheme argScheme)
        {
            Tools.Scheme updateScheme = null;
            foreach (Tools.Scheme s in Schemes)
            {
                if (s.Name.Equals(argScheme.Name))
                {
                    updateScheme = s;
                }
            }

            if (updateScheme != null)
            {
                // Scheme does not override Equals here, so IndexOf finds the position of the
                // matched object itself.
                Schemes[Schemes.IndexOf(updateScheme)] = argScheme;
                ActiveSchemeName = argScheme.Name;
            }
        }

        /// <summary>
        /// Only the exact value "de" selects German; every other language value falls back to
        /// en-US. Only the calling thread's UI culture is changed.
        /// </summary>
        internal void ApplyCurrentLanguage()
        {
            if (Language.Equals("de"))
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            }
            else
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            }
        }

        /// <summary>
        /// Builds the update feed URL by swapping the file name in AutoUpdaterRootSource for the
        /// lower-cased session level name and re-appending the file name. EXPERT_PLUS users are
        /// sent to the DEVELOPMENT feed.
        /// </summary>
        public String GetAutoUpdaterSource()
        {
            String ssug = userLoginLevel.ToString();

            if (userLoginLevel == SscUserLevel.EXPERT_PLUS)
            {
                ssug = SscUserLevel.DEVELOPMENT.ToString();
            }

            String xml = Path.GetFileName(AutoUpdaterRootSource);
            String retval = AutoUpdaterRootSource.Replace(xml, ssug.ToLower()) + "//" + xml;
            return retval;
        }

        /// <summary>
        /// Sets defaults for a fresh configuration and also has side effects: it creates folders,
        /// starts the log writer, reads the registry and may sleep for 2 seconds.
        /// </summary>
        private ObsaTraConfig()
        {
            Description = "obsatra Standard Configuration";
            // TrimEnd keeps the separator single, so "C:\Temp\" becomes "C:\Temp\obsatra".
            TempDirectory = System.IO.Path.GetTempPath().TrimEnd('\\') + "\\obsatra";
            Language = "de";
            // The default database folder under My Documents is created further down, before the
            // log writer starts.
            DefaultDatabaseDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\obsatra\\LiveTest";
            DefaultPdfViewer = GetSystemDefaultBrowser();
            AutoUpdaterRootSource = "http://updates.example/ssc/update.xml"; // Gruppe wird eingesetzt.
            DalretiaFtp = "ftp://updates.example";
            UdpTimeout = 750;
            SSANetworkUpdateTime = 3000;
            UcKeySelectArtikelOnlyUnused = true;
            userLoginLevel = SscUserLevel.CUSTOMER;
            KeyListShowPictureConfValid = true;
            KeyListShowPictureKeyType = true;
            KeyListShowPictureFollowLoans = true;
            KeyListShowPictureNotActive = true;
            KeyListShowPictureActive = true;
            KeyListShowPicturePersonal = true;
            KeyListShowPictureBreakfirst = true;
            KeyListShowPictureDauerportion = true;
            KeyListShowPictureKreditautostart = true;
            KeyListShowPictureStartStopVerhalten = true;
            Dsp2800Width = 400;
            Dsp2800Height = 600;
            Dsp2800FontSize = 8f;
            KeyOneClick = false;
            ExtendedSettingsVisible = false;
            UseProgrammPassword = false;
            OpenLastConfig = false;
            HttpApiTimeout = 1;
            HttpApiDownloadTimeout = 4;
            Directory.CreateDirectory(DefaultDatabaseDirectory);
            // The log writer is started here, before the Log calls below that report the script
            // and ini folders.
            LogWriter.Instance.Start(TempDirectory);
            ObsaTraIP = "10.101.209.58";
            // Scripts sit next to the executing assembly; a path inside a build output folder is
            // redirected to the project's Scripts folder.
            ScriptPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\Scripts";
            if (this.ScriptPath.Contains("\\bin\\Debug\\Scripts"))
            {
                LogWriter.Instance.Log(MessageType.INFO, "Programmverzeichnis: " + this.ScriptPath);

                // Example: "C:\proj\bin\Debug\Scripts" becomes "C:\proj\Scripts".
                ScriptPath = this.ScriptPath.Replace("\\bin\\Debug\\Scripts", "\\Scripts");

                LogWriter.Instance.Log(MessageType.INFO, "--> Scriptverzeichnis: " + this.ScriptPath);
            }
            IniPath = Util.GetSscAppDateFolder();
            // A missing ini folder is created and the thread then waits 2000 ms before continuing.
            if (!Directory.Exists(this.IniPath))
            {
                LogWriter.Instance.Log(MessageType.INFO, "Es wird versucht das Verzeichnis " + this.IniPath + " zu erstellen");
                Directory.CreateDirectory(this.IniPath);
                LogWriter.Instance.Log(MessageType.INFO, "Verzeichnis wurd erstelle: Ich warte 2 Sekunden..");
                System.Threading.Thread.Sleep(2000);
                LogWriter.Instance.Log(MessageType.INFO, "Verzeichnis wurd erstelle: OK");

            }
            // The scheme file lives beside the settings file in the ini folder.
            SchemeFile = this.IniPath + "\\Scheme.txt";
            ActiveSscFile = "";
            // Starts at Int16.MinValue, -32768, rather than 0.
            ActiveModuleNr = Int16.MinValue;
            UserMessageId = 0;

   
        }

        /// <summary>
        /// Copies every setting from a freshly deserialized configuration into the singleton. Null
        /// lists become defaults: empty lists, or three default ribbon entries. It then handles the
        /// one-time user-level notice, syncs the session level to the stored one and reloads the
        /// schemes.
        /// </summary>
        private void Update(ObsaTraConfig other)
        {
            instance.ObsaTraIP = other.ObsaTraIP;
            instance.Description = other.Description;
            instance.TempDirectory = other.TempDirectory;
            instance.Language = other.Language;
            instance.DefaultDatabaseDirectory = other.DefaultDatabaseDirectory;
            instance.DefaultPdfViewer = other.DefaultPdfViewer;
            instance.AutoUpdaterRootSource = other.AutoUpdaterRootSource;
            instance.DalretiaFtp = other.DalretiaFtp;
            instance.UdpTimeout = other.UdpTimeout;
            instance.SSANetworkUpdateTime = other.SSANetworkUpdateTime;
            instance.SscUserLevel = other.SscUserLevel;
            instance.KeyListShowPictureConfValid = other.KeyListShowPictureConfValid;
            instance.KeyListShowPictureKeyType = other.KeyListShowPictureKeyType;
            instance.KeyListShowPictureFollowLoans = other.KeyListShowPictureFollowLoans;
            instance.KeyListShowPictureNotActive = other.KeyListShowPictureNotActive;
            instance.KeyListShowPictureActive = other.KeyListShowPictureActive;
            instance.KeyListShowPicturePersonal = other.KeyListShowPicturePersonal;
            instance.KeyListShowPictureBreakfirst = other.KeyListShowPictureBreakfirst;
            instance.KeyListShowPictureDauerportion = other.KeyListShowPictureDauerportion;
            instance.KeyListShowPictureKreditautostart = other.KeyListShowPictureKreditautostart;
            instance.KeyListShowPictureStartStopVerhalten = other.KeyListShowPictureStartStopVerhalten;
            instance.Dsp2800Height = other.Dsp2800Height;
            instance.Dsp2800Width = other.Dsp2800Width;
            instance.Dsp2800FontSize = other.Dsp2800FontSize;
            instance.ExtendedSettingsVisible = other.ExtendedSettingsVisible;
            instance.KeyOneClick = other.KeyOneClick;
            instance.UseProgrammPassword = other.UseProgrammPassword;
            instance.OpenLastConfig = other.OpenLastConfig;
            instance.HttpApiDownloadTimeout = other.HttpApiDownloadTimeout;
            instance.HttpApiTimeout = other.HttpApiTimeout;
            instance.ActiveSscFile = other.ActiveSscFile;
            instance.ActiveModuleNr = other.ActiveModuleNr;
            instance.SscAPIKey = other.SscAPIKey;
            instance.LastUploadIP = other.LastUploadIP;
            instance.UcKeySelectArtikelOnlyUnused = other.UcKeySelectArtikelOnlyUnused;
            instance.SsaUpdateServer = other.SsaUpdateServer;
            instance.SearchNetworks = other.SearchNetworks;
            instance.PwaBaseUrl = other.PwaBaseUrl;
            instance.PwaUser = other.PwaUser;
            instance.PwaPassword = other.PwaPassword;
            instance.FormPossitions = other.FormPossitions;
            if (instance.FormPossitions == null)
            {
                instance.FormPossitions = new List<FormPossition>();
            }
            instance.LastOpenFiles = other.LastOpenFiles;
            if (instance.LastOpenFiles == null)
            {
                instance.LastOpenFiles = new List<String>();
            }
            instance.RibbonEntrys = other.RibbonEntrys;
            if (instance.RibbonEntrys == null)
            {
                // These three entries are what a configuration without stored ribbon entries
                // starts with.
                instance.RibbonEntrys = new List<string>() { "PRODUCT_KEY_LIST", "VALVES_AND_TAPS", "FLOW_COUNTER" };
            }
            instance.SalutationModules = other.SalutationModules;
            if (instance.SalutationModules == null)
            {
                instance.SalutationModules = new List<SscModule>();
            }
            instance.UserMessageId = other.UserMessageId;
            instance.PageZooms = other.PageZooms;
            instance.ShowElementsOfDomain = other.ShowElementsOfDomain;
            instance.DownloadIncSystemJournal = other.DownloadIncSystemJournal;
            instance.FormLevelVisible = other.FormLevelVisible;
            instance.FieldLevelVisible = other.FieldLevelVisible;
            // Runs only while UserMessageId is still 0; setting it to 1 keeps this block from
            // running on the next load once the settings are saved.
            if (instance.UserMessageId == 0)
            {
                if (instance.userLoginLevel != SscUserLevel.CUSTOMER)
                {
                    instance.userLoginLevel = SscUserLevel.CUSTOMER;
                    LogWriter.Instance.Log(MessageType.INFO, "Es wurden neue Benutzerklassen eingeführt und Sie sind jetzt als Kunde eingerichtet. Unter Extras/Benutzergruppen können Sie dies auf Techniker, Experte oder Entwickler ändern.");
                }
                instance.UserMessageId = 1;
            }

            // The session level is made equal to the stored SscUserLevel here, after the block
            // above.
            instance.SetLoginLevel(instance.SscUserLevel);
            LoadSchemes(other.ActiveSchemeName);
        }

        /// <summary>
        /// Checks the loaded schemes against the built-in set. If the counts differ, the whole
        /// loaded list is replaced by the built-ins; otherwise each scheme is paired by index with
        /// the built-in at the same position and gets a missing BasicFont from it.
        /// </summary>
        private void ValidateSchemes()
        {
            List<Tools.Scheme> tempSchemes = CreateSchemes();
            // Example: a scheme file holding 3 schemes against the 4 built-ins is discarded
            // entirely, including any customized colors.
            if (tempSchemes.Count != instance.Schemes.Count)
            {
                instance.Schemes = tempSchemes;
            }
            for (int schemeIx = 0; schemeIx < instance.Schemes.Count; schemeIx++)
            {
                instance.Schemes[schemeIx].Validate(tempSchemes[schemeIx]);
            }
        }

        /// <summary>
        /// Builds the four built-in schemes in a fixed order: Default, Dalretia, Dark, Customer.
        /// ValidateSchemes pairs schemes by this order, and LoadSchemes uses the first entry as the
        /// fallback active scheme. Only Default sets every font; the others set BasicFont and a few
        /// colors and leave the remaining properties at null or the default Color value.
        /// </summary>
        private List<Tools.Scheme> CreateSchemes()
        {
            List<Tools.Scheme> retval = new List<Tools.Scheme>();
            Tools.Scheme scheme = new Tools.Scheme();
            scheme.Name = "Default";
            scheme.BasicFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            scheme.BasicForeColor = Color.Black;
            scheme.BasicBackColor = Color.FromArgb(225, 225, 225);
            scheme.MainTreeColor = Color.FromArgb(225, 225, 225);
            scheme.MainTreeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            scheme.MainTreeFontColor = Color.Black;
            scheme.SscButtonPanelColor = Color.FromArgb(225, 225, 225);
            scheme.RibbonColor = Color.FromArgb(117, 117, 117);
            scheme.RibbonFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            scheme.RibbonFontColor = Color.Black;
            scheme.MainFrameFooterColor = Color.FromArgb(197, 197, 197);
            scheme.MainFrameFooterFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            scheme.MainFrameFooterFontColor = Color.Black;
            scheme.MainFrameMidColor = Color.FromArgb(225, 225, 225);
            scheme.MainFrameMidFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            scheme.MainFrameMidFontColor = Color.Black;
            scheme.MainFrameTopColor = Color.FromArgb(197, 197, 197);
            scheme.MainFrameTopFont = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            scheme.MainFrameTopFontColor = Color.Black;
            retval.Add(scheme);

            Tools.Scheme dalretiaScheme = new Tools.Scheme();
            dalretiaScheme.Name = "Dalretia";
            dalretiaScheme.BasicFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dalretiaScheme.BasicForeColor = Color.FromArgb(3, 55, 106);
            dalretiaScheme.BasicBackColor = Color.FromArgb(119, 152, 184);
            dalretiaScheme.MainTreeColor = Color.FromArgb(149, 200, 251);
            dalretiaScheme.SscButtonPanelColor = Color.FromArgb(149, 200, 251);
            dalretiaScheme.RibbonColor = Color.FromArgb(3, 55, 106);
            dalretiaScheme.MainFrameFooterColor = Color.FromArgb(149, 200, 251);
            dalretiaScheme.MainFrameMidColor = Color.FromArgb(149, 200, 251);
            dalretiaScheme.MainFrameTopColor = Color.FromArgb(149, 200, 251);
            retval.Add(dalretiaScheme);

            Tools.Scheme darkScheme = new Tools.Scheme();
            darkScheme.Name = "Dark";
            darkScheme.BasicFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            darkScheme.BasicForeColor = Color.White;
            darkScheme.BasicBackColor = Color.DarkGreen;
            retval.Add(darkScheme);

            Tools.Scheme customerScheme = new Tools.Scheme();
            customerScheme.Name = "Customer";
            customerScheme.BasicFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            customerScheme.BasicForeColor = Color.Green;
            customerScheme.BasicBackColor = Color.Aquamarine;
            retval.Add(customerScheme);

            return retval;
        }

        /// <summary>
        /// Reads ObsaTraConfig.txt from IniPath. On success it loads the schemes, copies the values
        /// into the singleton with Update and applies the language, returning true.
        /// </summary>
        public Boolean LoadConfig()
        {
            String configFile = instance.IniPath + "\\" + obsaTraConfigFileName;
            LogWriter.Instance.Log(MessageType.INFO, "Es wird versucht die Configuration " + configFile + " einzulesen...");
            // Deserializing produces a separate object; its values only take effect once Update
            // copies them into instance.
            ObsaTraConfig loadedConfig = JsonConvert.DeserializeObject<ObsaTraConfig>(FileUtilities.LoadTextFile(configFile));
            if (loadedConfig != null)
            {
                LogWriter.Instance.Log(MessageType.INFO, "Configuration wurde eingelesen.");
                LoadSchemes(loadedConfig.ActiveSchemeName);
                Update(loadedConfig);
            }
            else
            {
                LogWriter.Instance.Log(MessageType.INFO, "Configuration existierte noch nicht.");
                // When nothing could be deserialized, the current defaults are written out so a
                // settings file exists for the next start; the language is not applied on this
                // path.
                SaveConfig();
                return false;
            }
            instance.ApplyCurrentLanguage();
            return true;
        }

        /// <summary>
        /// Loads the scheme list from SchemeFile, falls back to the built-in schemes when
        /// deserialization yields null, validates them and sets the active scheme name.
        /// </summary>
        public void LoadSchemes(String activeScheme)
        {
            List<Tools.Scheme> schemes = JsonConvert.DeserializeObject<List<Tools.Scheme>>(FileUtilities.LoadTextFile(SchemeFile));
            instance.Schemes = schemes;
            if (instance.Schemes == null)
            {
                instance.Schemes = CreateSchemes();
            }
            ValidateSchemes();
            instance.ActiveSchemeName = activeScheme;
            // A null name falls back to the first scheme, which is "Default" when the built-ins
            // are used. A non-null name is taken as given without checking that a scheme of that
            // name exists.
            if (instance.ActiveSchemeName == null)
            {
                instance.ActiveSchemeName = instance.Schemes[0].Name;
            }
        }

        /// <summary>
        /// Nothing is written while DataLoaderFactory reports the current file as a download.
        /// </summary>
        public void SaveConfig()
        {
            if (!DataLoaderFactory.Instance.ActTarFileIsDownload)
            {
                SaveSalutationModules();
                String config = instance.IniPath + "\\" + obsaTraConfigFileName;
                instance.ActiveSscFile = DataLoaderFactory.Instance.FullPath;
                LogWriter.Instance.Log(MessageType.INFO, "Es wird versucht die Configuration zu schreiben..");
                // Schemes are not part of ToJson, so they are written to SchemeFile separately.
                // That happens only when the settings file was saved successfully.
                if (FileUtilities.SaveTextFile(config, instance.ToJson()))
                {
                    FileUtilities.SaveTextFile(this.SchemeFile, JsonConvert.SerializeObject(instance.Schemes));
                    LogWriter.Instance.Log(MessageType.INFO, "Configuration wurde geschrieben.");
                }
            }
        }

        /// <summary>
        /// Replaces the stored salutation modules with the modules currently known to the network
        /// SSAs. A null list is left null rather than created.
        /// </summary>
        private void SaveSalutationModules()
        {
            if (SalutationModules != null)
            {
                SalutationModules.Clear();
                foreach (SscModule sscModule in DataLoaderFactory.Instance.NetworkSSAs.GetModules())
                {
                    SalutationModules.Add(sscModule);
                }
            }
        }

        private String GetObsaTraConfigFileName()
        {
            return ScriptPath + "\\" + obsaTraConfigFileName;
        }

        public String GetPWAClientID()
        {
            return "YOUR_PWA_CLIENT_ID";
        }

        public string GetPWASecret()
        {
            return "YOUR_PWA_SECRET";
        }

        /// <summary>
        /// Serializes this object's public properties and the JsonProperty-marked DalretiaFtp. The
        /// private Schemes and userLoginLevel fields are not included.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// The extended settings are available when the ExtendedSettingsVisible flag is set, or
        /// otherwise only when the session level is DEVELOPMENT. EXPERT_PLUS does not qualify here.
        /// </summary>
        public bool GetExtendedSettingsAvailable()
        {
            if (ExtendedSettingsVisible)
            {
                return true;
            }
            return userLoginLevel == SscUserLevel.DEVELOPMENT;
        }

        /// <summary>
        /// Reads the command registered for opening http links and reduces it to the program path.
        /// It returns an empty string if the key or value cannot be read, after logging the
        /// exception.
        /// </summary>
        private string GetSystemDefaultBrowser()
        {
            string name = string.Empty;
            Microsoft.Win32.RegistryKey regKey = null;

            try
            {
                //set the registry key we want to open
                regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command", false);

                //get rid of the enclosing quotes
                name = regKey.GetValue(null).ToString().ToLower().Replace("\"", "");

                //make sure the browser path ends with .exe
                //this is needed because some registry entries don't link the path to the actual file
                if (!name.EndsWith("exe"))
                    //get rid of all command line arguments (anything after the .exe must go)
                    name = name.Substring(0, name.LastIndexOf(".exe") + 4);
            }
            catch (System.Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, ex.ToString());
            }
            finally
            {
                //check and see if the key is still open, if so 
                //then close it
                if (regKey != null)
                    regKey.Close();
            }

            return name;
        }
    }
}
