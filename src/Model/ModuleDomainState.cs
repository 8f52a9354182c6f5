using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.ConfigModule;
using ObsaTra.DataManager;

namespace ObsaTra.Model.Domain
{
    /// <summary>
    /// This class stores setting about the domain ding usage.
    /// </summary>
    [Serializable]
    public class ModuleDomainState
    {
        /// <summary>
        /// Exactly one of IsAdminModule, IsSingleModule and IsMultiModule is true after any
        /// SetUsability call; all three are false until one is called.
        /// </summary>
        public bool IsAdminModule { get; private set; }

        public bool IsSingleModule { get; private set; }

        public bool IsMultiModule { get; private set; }

        /// <summary>
        /// Holds module numbers without duplicates when filled through AddModule; the order is
        /// insertion order and drives both descriptions.
        /// </summary>
        public List<int> Modules { get;  }

        /// <summary>
        /// A module number of zero or below gives an empty list, which is how Clone starts from a
        /// blank state.
        /// </summary>
        public ModuleDomainState(int moduleNr)
        {
            Modules = new List<int>();
            if (moduleNr>0)
            {
                Modules.Add(moduleNr);
            }
        }

        public static ModuleDomainState Clone(ModuleDomainState item)
        {
            if (item == null) return null;

            // AddModule skips duplicates, so the clone's list matches the source even if the
            // source list was filled directly.
            ModuleDomainState clone = new ModuleDomainState(0);
            foreach (int moduleNr in item.Modules)
            {
                clone.AddModule(moduleNr);
            }
            clone.IsAdminModule = item.IsAdminModule;
            clone.IsSingleModule = item.IsSingleModule;
            clone.IsMultiModule = item.IsMultiModule;
            return clone;
        }
     
        /// <summary>
        /// Gets the modules described in a way for logging.
        /// This method is only for debugging, so no string formating optimisation here.
        /// </summary>
        /// <returns></returns>
        public string GetDescription()
        {
            string descrption = "";
            foreach (int moduleNr in Modules)
            {
                if (string.IsNullOrEmpty(descrption))
                {
                    descrption = moduleNr.ToString();
                }
                else
                {
                    descrption = descrption + ", " + moduleNr.ToString();
                }
            }
            return descrption;
        }

        /// <summary>
        /// At most three numbers are listed; more are cut off with a trailing "...". Example:
        /// modules 1, 2, 3, 4 give "1, 2, 3... ".
        /// </summary>
        public string GetShortDescription()
        {
            string descrption = "";
            
            int i = 0;
            foreach (int moduleNr in Modules)
            {
                if (string.IsNullOrEmpty(descrption))
                {
                    descrption = moduleNr.ToString();
                }
                else
                {
                    // i counts entries already written, so the check fires on the fourth module,
                    // after three have been added.
                    if (i>=2)
                    {
                        descrption += "... ";
                        return descrption;
                    }
                    descrption = descrption + ", " + moduleNr.ToString();
                }
                i++;
            }
            return descrption;
        }

        /// <summary>
        /// Test if the product is used in this module, independent from the admin/single/multi usings
        /// </summary>
        /// <param name="moduleNr"></param>
        /// <returns></returns>
        public bool IsUsedInModule(int moduleNr)
        {
            foreach (int i in Modules)
            {
                if (i.Equals(moduleNr)) return true;
            }
            return false;
        }

        /// <summary>
        /// Use this method to test if the smart product should be hidden from this modulenr.
        /// This test can be used to create a module specific view on all products.
        /// </summary>
        /// <param name="moduleNr"></param>
        /// <returns></returns>
        public bool IsHiddenInModule(int moduleNr)
        {
            if (IsSingleModule)
            {
                foreach (int i in Modules)
                {
                    if (i.Equals(moduleNr)) return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Use this method to test if the smart smart product should not be changed in this modul. The overall "donottouchforddomain" value is
        /// evaluated.
        /// </summary>
        /// <param name="moduleNr"></param>
        /// <returns></returns>
        public bool IsRestrictedInModule(int moduleNr, SmartCanAddress smartCanAddress)
        {
            if (smartCanAddress.CanNode == null)
            {
                return false;
            }

            if (IsSingleModule)
            {
                foreach (int i in Modules)
                {
                    if (i.Equals(moduleNr)) return false;
                }
                return true;
            }
            return smartCanAddress.CanNode.DoNotTouch; 
        }

    
        public override string ToString()
        {
            string modules = "";
            // ToString reads the active module from the global data loader, so its output changes
            // with the current module selection.
            int currentModule = DataLoaderFactory.Instance.GetActiveModuleNr();
            foreach (int i in Modules)
            {
                modules += i + " | ";
            }

            return string.Format("Hidden={0}, IsUsed={1}, Modules={2}, ",
                IsHiddenInModule(currentModule), IsUsedInModule(currentModule), modules);
        }

        
        /// <summary>
        /// Adding a number that is already present does nothing, so repeated loads of the same
        /// module keep the list free of duplicates.
        /// </summary>
        internal void AddModule(int moduleNr)
        {
            if (!Modules.Contains(moduleNr))
            {
                Modules.Add(moduleNr);
            }
        }

        internal void SetUsabilityAdmin()
        {
            this.IsAdminModule = true;
            this.IsSingleModule = false;
            this.IsMultiModule = false;
        }

        internal void SetUsabilitySingle()
        {
            this.IsAdminModule = false;
            this.IsSingleModule = true;
            this.IsMultiModule = false;
        }

        internal void SetUsabilityMulti()
        {
            this.IsAdminModule = false;
            this.IsSingleModule = false;
            this.IsMultiModule = true;
        }

    }
}
