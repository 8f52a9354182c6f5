using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    public class AutoCleanerConfigCtl : SmartProductCtl
    {
        public AutoCleanerConfigCtl(AutoCleanerConfigFactory smartFactory, AutoCleanerConfigReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public AutoCleanerConfigReservoir GetReservoir()
        {
            return smartReservoir as AutoCleanerConfigReservoir;
        }

        internal void SetCanNodes(CanNodeReservoir canNodeReservoir)
        {
            foreach (AutoCleanerConfig config in GetReservoir().GetSmartProducts())
            {
                if (config.CanNode != null)
                {
                    config.SetCanNode(canNodeReservoir.GetSmartProduct(config.CanNode.DBKey, config.CanNode));
                }
            }
        }

        internal void SetFlowCounters(FlowCounterReservoir flowCounterReservoir)
        {
            foreach (AutoCleanerConfig config in GetReservoir().GetSmartProducts())
            {
                if (config.FlowCounter != null)
                {
                    config.SetFlowCounter(flowCounterReservoir.GetSmartProduct(config.FlowCounter.DBKey, config.FlowCounter));
                }
            }
        }

        /// <summary>
        /// A module has at most one cleaner configuration.
        /// </summary>
        public bool ModuleHasConfig(short moduleNr)
        {
            return GetCleaningConfig(moduleNr) != null;
        }

        public AutoCleanerConfig GetCleaningConfig(int moduleNr)
        {
            return GetReservoir().GetSmartProducts().Find(x => x.ModuleNr == moduleNr);
        }

        public AutoCleanerConfig InitNewSmartProduct(short moduleNr)
        {
            AutoCleanerConfig config = new AutoCleanerConfig(moduleNr);
            InitData.InitDataManager.Instance.InitSmartProduct(config);
            return config;
        }

        /// <summary>
        /// Boards of the module that no cleaner configuration uses yet.
        /// </summary>
        public List<CanNode> GetCanNodesAvailableToUse(short moduleNr)
        {
            List<CanNode> result = new List<CanNode>();
            foreach (CanNode canNode in GetDataLoader().GetCanNodeCtl().GetReservoir().GetSmartProducts(moduleNr).OrderBy(x => x.BusId))
            {
                if (canNode.IsMainModule() || canNode.IsDisplay())
                {
                    continue;
                }
                if (!GetReservoir().GetSmartProducts().Any(x => x.CanNode != null && x.CanNode.DBKey.Equals(canNode.DBKey)))
                {
                    result.Add(canNode);
                }
            }
            return result;
        }
    }

    public class AutoCleaningProgramCtl : SmartProductCtl
    {
        public AutoCleaningProgramCtl(AutoCleaningProgramFactory smartFactory, AutoCleaningProgramReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public AutoCleaningProgramReservoir GetReservoir()
        {
            return smartReservoir as AutoCleaningProgramReservoir;
        }

        public SmartProduct InitNewSmartProduct()
        {
            AutoCleaningProgram program = new AutoCleaningProgram();
            program.CleaningMasterModuleId = DataLoaderFactory.Instance.GetActiveModuleNr();
            program.FlushMedium = CleaningMediumEnum.WATER;
            program.RinseMedium = CleaningMediumEnum.WATER;
            InitData.InitDataManager.Instance.InitSmartProduct(program);
            return program;
        }

        public int GetNextProgramNumber()
        {
            List<AutoCleaningProgram> programs = GetReservoir().GetSmartProducts();
            return programs.Count == 0 ? 1 : Math.Max(programs.Max(x => x.Id), 0) + 1;
        }

        /// <summary>
        /// No other program (than the one with ownKey) has this number.
        /// </summary>
        public bool IsProgramNumberFree(int programNumber, DBKey ownKey)
        {
            return !GetReservoir().GetSmartProducts().Any(x => x.Id == programNumber && (ownKey == null || !x.DBKey.Equals(ownKey)));
        }

        /// <summary>
        /// Deleting a program also deletes its tap lines in every module.
        /// </summary>
        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            AutoCleaningProgram program = smartProduct as AutoCleaningProgram;
            if (program == null)
            {
                return false;
            }
            AutoCleaningProgramTaplinesCtl taplinesCtl = GetDataLoader().GetAutoCleaningProgramTaplinesCtl();
            foreach (AutoCleaningProgramTaplines taplines in taplinesCtl.GetReservoir().GetSmartProducts().FindAll(x => x.ProgramId == program.Id))
            {
                if (!taplinesCtl.Delete(taplines, preReporting))
                {
                    return false;
                }
            }
            return base.Delete(program, preReporting);
        }

        /// <summary>
        /// A changed program number is carried over to the program's tap lines.
        /// </summary>
        internal override bool Update(SmartProduct smartProduct, DBKey dbKey, bool ignoreConfigChange)
        {
            AutoCleaningProgram program = smartProduct as AutoCleaningProgram;
            int oldId = dbKey.Key1.KeyInt32;
            AutoCleaningProgram stored = GetReservoir().GetSmartProduct(dbKey, false);
            if (!base.Update(smartProduct, dbKey, ignoreConfigChange))
            {
                return false;
            }
            if (stored != null && program != null && stored.Id != program.Id)
            {
                stored.Id = program.Id;
            }
            if (program != null && oldId != program.Id)
            {
                AutoCleaningProgramTaplinesCtl taplinesCtl = GetDataLoader().GetAutoCleaningProgramTaplinesCtl();
                foreach (AutoCleaningProgramTaplines taplines in taplinesCtl.GetReservoir().GetSmartProducts().FindAll(x => x.ProgramId == oldId))
                {
                    taplines.ProgramId = program.Id;
                    taplinesCtl.Update(taplines, taplines.DBKey);
                }
            }
            return true;
        }
    }

    public class AutoCleaningProgramTaplinesCtl : SmartProductCtl
    {
        public AutoCleaningProgramTaplinesCtl(AutoCleaningProgramTaplinesFactory smartFactory, AutoCleaningProgramTaplinesReservoir smartReservoir)
        {
            SetReservoir(smartReservoir);
            SetFactory(smartFactory);
        }

        public AutoCleaningProgramTaplinesReservoir GetReservoir()
        {
            return smartReservoir as AutoCleaningProgramTaplinesReservoir;
        }

        internal void SetTapLayouts(TapLayoutReservoir tapLayoutReservoir)
        {
            foreach (AutoCleaningProgramTaplines taplines in GetReservoir().GetSmartProducts())
            {
                if (taplines.TapLayout != null)
                {
                    taplines.SetTapLayout(tapLayoutReservoir.GetSmartProduct(taplines.TapLayout.DBKey, taplines.TapLayout));
                }
            }
        }

        public List<AutoCleaningProgramTaplines> GetByProgram(short moduleNr, int programId)
        {
            return GetReservoir().GetSmartProducts(moduleNr).FindAll(x => x.ProgramId == programId);
        }

        /// <summary>
        /// Tap lines of the module with a valve that are not in rows yet.
        /// </summary>
        public List<TapLayout> GetAvailableTapLayouts(short moduleNr, IEnumerable<AutoCleaningProgramTaplines> rows)
        {
            List<TapLayout> result = new List<TapLayout>();
            foreach (TapLayout tapLayout in GetDataLoader().GetTapLayoutCtl().GetReservoir().GetSmartProducts(moduleNr))
            {
                if (tapLayout.Valve == null)
                {
                    continue;
                }
                if (!rows.Any(x => x.TapLayout != null && x.TapLayout.DBKey.Equals(tapLayout.DBKey)))
                {
                    result.Add(tapLayout);
                }
            }
            return result;
        }

        /// <summary>
        /// New tap line of the program: copies the values of the template row when given, else
        /// the values of the last stored line.
        /// </summary>
        public AutoCleaningProgramTaplines InitNewSmartProduct(short moduleNr, AutoCleaningProgram program, TapLayout tapLayout)
        {
            AutoCleaningProgramTaplines item = new AutoCleaningProgramTaplines(moduleNr);
            InitData.InitDataManager.Instance.InitSmartProduct(item);
            item.ProgramId = program.Id;
            item.SetTapLayout(tapLayout);
            return item;
        }

        /// <summary>
        /// Liquid pushed through all rows once (litres).
        /// </summary>
        public double GetTotalVolumeLiter(IEnumerable<AutoCleaningProgramTaplines> rows)
        {
            return rows.Sum(x => (double)x.LyePushingAmountMl) / 1000d;
        }

        /// <summary>
        /// Lye used when every row pushes as often as allowed (litres).
        /// </summary>
        public double GetTotalMaxLyeAmountLiter(IEnumerable<AutoCleaningProgramTaplines> rows)
        {
            return rows.Sum(x => (double)x.LyePushingAmountMl * Math.Max(1, x.LyePushingMaxRepeat)) / 1000d;
        }
    }
}
