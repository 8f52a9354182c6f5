using System;
using System.Collections.Generic;

namespace ObsaTra.Model.Data
{
    /// <summary>
    /// The settings row (table Module) of one module database; its key is the module number.
    /// </summary>
    [Serializable]
    public class Module : SmartProduct
    {
        public string Name { get; set; }
        public string Language { get; set; }
        public string Timezone { get; set; }
        public int ConfirmationWindowTimeoutSeconds { get; set; }
        public int ScreenSaverTimeoutMinutes { get; set; }
        public WorkingModeEnum WorkingMode { get; set; }
        public int CreditMode { get; set; }
        public bool PreDraw { get; set; }
        public bool CanTermination { get; set; }
        public bool PostingExternalKeysDisabled { get; set; }
        public int MdbAdvancePayment { get; set; }
        public string RemoteLicenseKey { get; set; }
        public bool CanNodeEnablesCleaner { get; set; }
        public int PourButtonMode { get; set; }
        public int TapStartMode { get; set; }
        public int IlluminationHighPercent { get; set; }
        public int IlluminationLowPercent { get; set; }
        public int IlluminationPowersavePercent { get; set; }
        public int EmptyMessageTimeoutSeconds { get; set; }
        public int EmptyMessageDisplays { get; set; }
        public int EmptyMessageRepeatIntervalSeconds { get; set; }
        public bool TableObligatory { get; set; }
        public int PlaceNumberMax { get; set; }
        public int TableClearingSeconds { get; set; }
        public int TableReleaseMinutes { get; set; }
        public int TableOffset { get; set; }
        public int _ModuleBonPrintFlags { get; set; }
        public ModuleBonPrint ModuleBonPrint { get; set; } = new ModuleBonPrint();
        public int AutoUpdate { get; set; }
        public string PwaUrl { get; set; }
        public int HwPlattform { get; set; }
        public string MainViewLayout { get; set; }
        public bool BeepEnabled { get; set; }
        public int ScreenOffTimeoutMinutes { get; set; }
        public bool PoolCleaningDefaultEnabled { get; set; }
        public string DisplayMode { get; set; }
        public int SelfServiceTimeoutSeconds { get; set; }
        public int SelfServiceConfirmationTimeoutSeconds { get; set; }
        public int SelfServiceLoginTimeoutSeconds { get; set; }
        public int SelfServiceLogoutTimeoutSeconds { get; set; }

        public Module()
        {
        }

        public Module(short moduleNr) : base()
        {
            ModuleNr = moduleNr;
            _dBKey.Key1.KeyInt32 = moduleNr;
        }

        public bool HardwareIsSSA21()
        {
            return HwPlattform == (int)HwPlattformEnum.SSA21;
        }

        public bool SupportsQT5()
        {
            return HardwareIsSSA21();
        }

        public bool UseUltralight()
        {
            return HardwareIsSSA21();
        }

        /// <summary>
        /// Sets the settings a module gets when its basic settings are saved for the first time;
        /// with a template module its values are taken over instead.
        /// </summary>
        public void FirstTimeInitModule(Module template)
        {
            if (template != null)
            {
                Update(template);
                return;
            }
            if (string.IsNullOrEmpty(Name))
            {
                Name = Ausgabetexte.Modul + " " + ModuleNr;
            }
            if (string.IsNullOrEmpty(Language))
            {
                Language = "de";
            }
            WorkingMode = WorkingModeEnum.UNRESTRICTED;
        }

        public void Update(Module other)
        {
            Name = other.Name;
            Language = other.Language;
            Timezone = other.Timezone;
            ConfirmationWindowTimeoutSeconds = other.ConfirmationWindowTimeoutSeconds;
            ScreenSaverTimeoutMinutes = other.ScreenSaverTimeoutMinutes;
            WorkingMode = other.WorkingMode;
            CreditMode = other.CreditMode;
            PreDraw = other.PreDraw;
            CanTermination = other.CanTermination;
            PostingExternalKeysDisabled = other.PostingExternalKeysDisabled;
            MdbAdvancePayment = other.MdbAdvancePayment;
            RemoteLicenseKey = other.RemoteLicenseKey;
            CanNodeEnablesCleaner = other.CanNodeEnablesCleaner;
            PourButtonMode = other.PourButtonMode;
            TapStartMode = other.TapStartMode;
            IlluminationHighPercent = other.IlluminationHighPercent;
            IlluminationLowPercent = other.IlluminationLowPercent;
            IlluminationPowersavePercent = other.IlluminationPowersavePercent;
            EmptyMessageTimeoutSeconds = other.EmptyMessageTimeoutSeconds;
            EmptyMessageDisplays = other.EmptyMessageDisplays;
            EmptyMessageRepeatIntervalSeconds = other.EmptyMessageRepeatIntervalSeconds;
            TableObligatory = other.TableObligatory;
            PlaceNumberMax = other.PlaceNumberMax;
            TableClearingSeconds = other.TableClearingSeconds;
            TableReleaseMinutes = other.TableReleaseMinutes;
            TableOffset = other.TableOffset;
            _ModuleBonPrintFlags = other._ModuleBonPrintFlags;
            ModuleBonPrint = new ModuleBonPrint();
            ModuleBonPrint.SetModuleBonPrint(other.ModuleBonPrint.GetBonPrintFlags(), other.ModuleBonPrint.SupportsProlongedAndDuplicate());
            AutoUpdate = other.AutoUpdate;
            PwaUrl = other.PwaUrl;
            HwPlattform = other.HwPlattform;
            MainViewLayout = other.MainViewLayout;
            BeepEnabled = other.BeepEnabled;
            ScreenOffTimeoutMinutes = other.ScreenOffTimeoutMinutes;
            PoolCleaningDefaultEnabled = other.PoolCleaningDefaultEnabled;
            DisplayMode = other.DisplayMode;
            SelfServiceTimeoutSeconds = other.SelfServiceTimeoutSeconds;
            SelfServiceConfirmationTimeoutSeconds = other.SelfServiceConfirmationTimeoutSeconds;
            SelfServiceLoginTimeoutSeconds = other.SelfServiceLoginTimeoutSeconds;
            SelfServiceLogoutTimeoutSeconds = other.SelfServiceLogoutTimeoutSeconds;
        }

        public static Module Clone(Module item)
        {
            if (item == null) { return null; }
            Module module = new Module(item.ModuleNr);
            module.Update(item);
            return module;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Module);
        }

        public bool Equals(Module other)
        {
            return other != null &&
                   ModuleNr == other.ModuleNr &&
                   Name == other.Name &&
                   Language == other.Language &&
                   Timezone == other.Timezone &&
                   ConfirmationWindowTimeoutSeconds == other.ConfirmationWindowTimeoutSeconds &&
                   ScreenSaverTimeoutMinutes == other.ScreenSaverTimeoutMinutes &&
                   WorkingMode == other.WorkingMode &&
                   CreditMode == other.CreditMode &&
                   PreDraw == other.PreDraw &&
                   CanTermination == other.CanTermination &&
                   PostingExternalKeysDisabled == other.PostingExternalKeysDisabled &&
                   MdbAdvancePayment == other.MdbAdvancePayment &&
                   RemoteLicenseKey == other.RemoteLicenseKey &&
                   CanNodeEnablesCleaner == other.CanNodeEnablesCleaner &&
                   PourButtonMode == other.PourButtonMode &&
                   TapStartMode == other.TapStartMode &&
                   IlluminationHighPercent == other.IlluminationHighPercent &&
                   IlluminationLowPercent == other.IlluminationLowPercent &&
                   IlluminationPowersavePercent == other.IlluminationPowersavePercent &&
                   EmptyMessageTimeoutSeconds == other.EmptyMessageTimeoutSeconds &&
                   EmptyMessageDisplays == other.EmptyMessageDisplays &&
                   EmptyMessageRepeatIntervalSeconds == other.EmptyMessageRepeatIntervalSeconds &&
                   TableObligatory == other.TableObligatory &&
                   PlaceNumberMax == other.PlaceNumberMax &&
                   TableClearingSeconds == other.TableClearingSeconds &&
                   TableReleaseMinutes == other.TableReleaseMinutes &&
                   TableOffset == other.TableOffset &&
                   EqualityComparer<ModuleBonPrint>.Default.Equals(ModuleBonPrint, other.ModuleBonPrint) &&
                   HwPlattform == other.HwPlattform &&
                   MainViewLayout == other.MainViewLayout &&
                   BeepEnabled == other.BeepEnabled &&
                   ScreenOffTimeoutMinutes == other.ScreenOffTimeoutMinutes &&
                   PoolCleaningDefaultEnabled == other.PoolCleaningDefaultEnabled &&
                   DisplayMode == other.DisplayMode &&
                   SelfServiceTimeoutSeconds == other.SelfServiceTimeoutSeconds &&
                   SelfServiceConfirmationTimeoutSeconds == other.SelfServiceConfirmationTimeoutSeconds &&
                   SelfServiceLoginTimeoutSeconds == other.SelfServiceLoginTimeoutSeconds &&
                   SelfServiceLogoutTimeoutSeconds == other.SelfServiceLogoutTimeoutSeconds;
        }

        public override int GetHashCode()
        {
            int hashCode = 1318493220;
            hashCode = hashCode * -1521134295 + ModuleNr.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + HwPlattform.GetHashCode();
            return hashCode;
        }

        internal override string GetTopInfo()
        {
            return Name;
        }
    }
}
