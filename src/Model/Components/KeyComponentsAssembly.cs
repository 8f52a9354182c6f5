using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataCtl;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Validater;

namespace ObsaTra.Model.Components
{
    /// <summary>
    /// Everything the key editor changes for one key, as working copies: the key, its tap key
    /// (start/stop), its tap pools and follow loans (dedicated articles), additional valid articles,
    /// the recipe of a mix key and the portioning of a pourer key. SaveData writes all of it.
    /// </summary>
    public class KeyComponentsAssembly
    {
        private readonly Key originalKey;
        private TapKey tapKey;

        public Key Key { get; private set; }
        public short ActModuleNr { get; private set; }
        public List<DedicatedArticle> DedicateArtTapPools { get; private set; }
        public List<DedicatedArticle> DedicateArtFollowLoans { get; private set; }
        public List<AdditionalValidArticle> AdditionalValidArticles { get; private set; }
        public MixRecipe MixRecipe { get; private set; }
        public RcdProductKey RcdProductKey { get; private set; }

        private static DataLoader GetDataLoader()
        {
            return DataLoaderFactory.Instance.GetDataLoader();
        }

        /// <summary>
        /// Every sequence of the recipe (pause, main product, addition, toppings of each step);
        /// MixRecipe.GetFlatMixSequence gives only the leading one of a step.
        /// </summary>
        private List<MixSequence> GetMixSequences()
        {
            return MixRecipe.myMixRecipeSteps.Where(x => !x.IsEmpty()).OrderBy(x => x.StepNr)
                .SelectMany(x => new[] { x.GetPause(), x.GetMainProduct(), x.GetAdMixture() }.Concat(x.GetMainProductAdons()))
                .Where(x => x != null).ToList();
        }

        public KeyComponentsAssembly(Key key)
        {
            ActModuleNr = DataLoaderFactory.Instance.GetActiveModuleNr();
            originalKey = key;
            Key = Key.Clone(key);
            DedicateArtTapPools = new List<DedicatedArticle>();
            DedicateArtFollowLoans = new List<DedicatedArticle>();
            AdditionalValidArticles = new List<AdditionalValidArticle>();
            bool stored = key != null && !key.DBKeyIsEmpty();
            RcdProductKey = stored ? GetDataLoader().GetRcdArticleCtl().GetRcdProductKey(Key) : new RcdProductKey(Key);
            List<MixSequence> mixSequences = new List<MixSequence>();
            if (stored)
            {
                tapKey = TapKey.Clone(GetDataLoader().GetTapKeyCtl().GetTapKey(key));
                foreach (DedicatedArticle dedicatedArticle in GetDataLoader().GetDedicatedArticleCtl().GetDedicatedArticles(key))
                {
                    DedicatedArticle clone = DedicatedArticle.Clone(dedicatedArticle);
                    clone.SetKey(Key);
                    if (IsPortioningArticle(clone.DrinkArticle))
                    {
                        continue;
                    }
                    if (IsTapPool(clone))
                    {
                        DedicateArtTapPools.Add(clone);
                    }
                    else
                    {
                        DedicateArtFollowLoans.Add(clone);
                    }
                }
                foreach (AdditionalValidArticle additionalValidArticle in GetDataLoader().GetAdditionalValidArticleCtl().GetAdditionalValidArticles(key))
                {
                    AdditionalValidArticle clone = AdditionalValidArticle.Clone(additionalValidArticle);
                    clone.SetKey(Key);
                    AdditionalValidArticles.Add(clone);
                }
                foreach (MixSequence mixSequence in GetDataLoader().GetMixSequenceCtl().GetMixSequences(key))
                {
                    MixSequence clone = MixSequence.Clone(mixSequence);
                    clone.SetKey(Key);
                    mixSequences.Add(clone);
                }
            }
            SscMessage sscMessage = new SscMessage();
            MixRecipe = new MixRecipe(mixSequences, ref sscMessage);
            if (tapKey == null && MuxKey.SupportsStartStop(Key.Type))
            {
                tapKey = new TapKey(Key);
                tapKey.StartStopBehaviour = Key._StartStopBehaviour;
            }
        }

        /// <summary>
        /// The RCS product of a pourer key is kept by RcdProductKey, not in the article lists.
        /// </summary>
        private static bool IsPortioningArticle(DrinkArticle drinkArticle)
        {
            return drinkArticle != null && drinkArticle.Type == DrinkArticleTypeEnum.POURER;
        }

        /// <summary>
        /// A row is a tap pool when a tap pool of its module pours its article, as
        /// UcListPoolAndFollow finds the pool of a row; the pourer page lists follow loans only.
        /// </summary>
        private bool IsTapPool(DedicatedArticle dedicatedArticle)
        {
            return Key.Type != KeyTypeEnum.POURER && GetDataLoader().GetTapPoolCtl().GetTapPool(dedicatedArticle.ModuleNr, dedicatedArticle.DrinkArticle) != null;
        }

        /// <summary>
        /// Start/stop settings of the key; created on demand. Only key types with start/stop store it.
        /// </summary>
        public TapKey GetTapKey()
        {
            if (tapKey == null)
            {
                tapKey = new TapKey(Key);
                tapKey.StartStopBehaviour = Key._StartStopBehaviour;
            }
            return tapKey;
        }

        public Key GetStartKey()
        {
            return GetTapKey()?.StartKey;
        }

        public void SetCanNode(CanNode canNode)
        {
            Key.SetCanNode(canNode);
            if (canNode != null)
                Key.ModuleNr = canNode.ModuleNr;
        }

        public void SetSequenceNumber(int sequenceNumber)
        {
            Key.SequenceNumber = sequenceNumber;
        }

        /// <summary>
        /// Key amount not yet given to the recipe or to tap pools.
        /// </summary>
        public int GetRemainingForecastAmount()
        {
            int used = MixRecipe.GetAmount() + DedicateArtTapPools.Where(x => !x.DeleteMeFlag).Sum(x => Math.Max(0, x.Amount));
            return Math.Max(0, Key.Amount - used);
        }

        public void AddTapPool(TapPool tapPool, int amount)
        {
            if (tapPool == null || tapPool.DrinkArticle == null)
                return;
            DedicatedArticle dedicatedArticle = new DedicatedArticle(Key.ModuleNr);
            dedicatedArticle.SetKey(Key);
            dedicatedArticle.SetDrinkArticle(tapPool.DrinkArticle);
            dedicatedArticle.Amount = amount;
            dedicatedArticle.Pieces = 1;
            DedicateArtTapPools.Add(dedicatedArticle);
        }

        /// <summary>
        /// Tap pools of the key's module not yet assigned to it; without allLocks only those of the
        /// lock of the key's display (or of the main lock).
        /// </summary>
        public List<TapPool> GetAvailableTapPools(bool allLocks)
        {
            List<TapPool> ret = new List<TapPool>();
            LockDisplayLock keyLock = Key.CanNode?.LockDisplayLock;
            foreach (TapPool tapPool in GetDataLoader().GetTapPoolCtl().GetReservoir().GetSmartProducts(Key.ModuleNr))
            {
                if (tapPool.DrinkArticle == null)
                    continue;
                if (DedicateArtTapPools.Any(x => !x.DeleteMeFlag && x.DrinkArticle != null && x.DrinkArticle.DBKey.Equals(tapPool.DrinkArticle.DBKey)))
                    continue;
                if (!allLocks && tapPool.LockDisplayLock != null && keyLock != null && !tapPool.LockDisplayLock.IsMainLock() && !tapPool.LockDisplayLock.Equals(keyLock))
                    continue;
                ret.Add(tapPool);
            }
            return ret;
        }

        /// <summary>
        /// Checks of the recipe: every main product and addition needs a tap, and the recipe must
        /// not pour more than the key amount.
        /// </summary>
        public SscMessageContainer GetRecipieMessage()
        {
            SscMessageContainer sscMessageContainer = new SscMessageContainer(Ausgabetexte.ProductKey);
            foreach (MixSequence mixSequence in GetMixSequences())
            {
                if (mixSequence.Type != MixSequenceTypeEnum.PAUSE && mixSequence.TapLayout == null)
                {
                    sscMessageContainer.Add(MessageType.ERROR, mixSequence.GetTechnicalDescription(), string.Format(Ausgabetexte.InvalidThing, mixSequence.DisplayMember));
                }
            }
            int amount = MixRecipe.GetAmount();
            if (Key.Amount > 0 && amount > Key.Amount)
            {
                sscMessageContainer.Add(MessageType.WARNING, Key.GetTechnicalDescription(), Ausgabetexte.Amount + " " + amount + " > " + Key.Amount);
            }
            return sscMessageContainer;
        }

        public SscMessageContainer Validate(bool printKey)
        {
            SscMessageContainer sscMessageContainer = new SscMessageContainer(Ausgabetexte.ProductKey);
            new KeyValidator().Validate(Key, sscMessageContainer);
            if (tapKey != null && MuxKey.SupportsStartStop(Key.Type))
            {
                new TapKeyValidator().Validate(tapKey, sscMessageContainer);
            }
            if (MixRecipe.myMixRecipeSteps.Count > 0)
            {
                sscMessageContainer.Add(GetRecipieMessage(), printKey);
            }
            foreach (DedicatedArticle dedicatedArticle in DedicateArtTapPools.Concat(DedicateArtFollowLoans).Where(x => !x.DeleteMeFlag))
            {
                if (dedicatedArticle.DrinkArticle == null)
                {
                    sscMessageContainer.Add(MessageType.ERROR, Key.GetTechnicalDescription(), string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.Article));
                }
            }
            foreach (AdditionalValidArticle additionalValidArticle in AdditionalValidArticles.Where(x => !x.DeleteMeFlag))
            {
                // A row left at its "new article" placeholder has no stored article either.
                if (additionalValidArticle.DrinkArticle == null || additionalValidArticle.DrinkArticle.DBKeyIsEmpty())
                {
                    sscMessageContainer.Add(MessageType.ERROR, Key.GetTechnicalDescription(), string.Format(Ausgabetexte.InvalidThing, Ausgabetexte.AdditionalValidArticles));
                }
            }
            return sscMessageContainer;
        }

        /// <summary>
        /// Writes the key and all its parts. A key moved to another module is stored there anew and
        /// removed from its old module.
        /// </summary>
        public bool SaveData()
        {
            KeyCtl keyCtl = GetDataLoader().GetKeyCtl();
            bool movedModule = originalKey != null && !originalKey.DBKeyIsEmpty() && originalKey.ModuleNr != Key.ModuleNr;
            if (movedModule)
            {
                Key old = keyCtl.GetKey(originalKey.DBKey);
                if (old != null && !keyCtl.Delete(old, null))
                    return false;
                Key.Id = int.MinValue;
                if (tapKey != null)
                    tapKey = new TapKey(Key) { StartStopBehaviour = tapKey.StartStopBehaviour };
                foreach (DedicatedArticle dedicatedArticle in DedicateArtTapPools.Concat(DedicateArtFollowLoans))
                {
                    dedicatedArticle.RowID = int.MinValue;
                    dedicatedArticle.ModuleNr = Key.ModuleNr;
                }
                foreach (AdditionalValidArticle additionalValidArticle in AdditionalValidArticles)
                {
                    additionalValidArticle.RowID = int.MinValue;
                    additionalValidArticle.ModuleNr = Key.ModuleNr;
                }
                foreach (MixSequence mixSequence in GetMixSequences())
                {
                    mixSequence.Id = int.MinValue;
                    mixSequence.ModuleNr = Key.ModuleNr;
                }
            }

            bool ok;
            if (Key.DBKeyIsEmpty())
            {
                ok = keyCtl.Insert(Key);
            }
            else
            {
                ok = keyCtl.Update(Key, Key.DBKey);
            }
            if (!ok)
                return false;

            ok &= SaveTapKey();
            ok &= SaveDedicatedArticles();
            ok &= SaveAdditionalValidArticles();
            ok &= GetDataLoader().GetMixSequenceCtl().SaveMixSequences(Key, GetMixSequences());
            if (Key.Type == KeyTypeEnum.POURER)
            {
                RcdProductKey.Key = keyCtlKey();
                ok &= GetDataLoader().GetRcdArticleCtl().SaveRcdProductKey(RcdProductKey);
            }
            return ok;
        }

        private bool SaveTapKey()
        {
            TapKeyCtl tapKeyCtl = GetDataLoader().GetTapKeyCtl();
            TapKey stored = tapKeyCtl.GetTapKey(Key);
            if (!MuxKey.SupportsStartStop(Key.Type) || tapKey == null)
            {
                return stored == null || tapKeyCtl.Delete(stored, null);
            }
            tapKey.SetKey(keyCtlKey());
            if (stored == null)
                return tapKeyCtl.Insert(tapKey);
            if (stored.Equals(tapKey))
                return true;
            return tapKeyCtl.Update(tapKey, tapKey.DBKey);
        }

        private Key keyCtlKey()
        {
            return GetDataLoader().GetKeyCtl().GetKey(Key.DBKey) ?? Key;
        }

        private bool SaveDedicatedArticles()
        {
            DedicatedArticleCtl dedicatedArticleCtl = GetDataLoader().GetDedicatedArticleCtl();
            bool ok = true;
            List<DedicatedArticle> all = DedicateArtTapPools.Concat(DedicateArtFollowLoans).ToList();
            foreach (DedicatedArticle dedicatedArticle in all)
            {
                dedicatedArticle.SetKey(keyCtlKey());
                if (dedicatedArticle.DeleteMeFlag)
                {
                    if (dedicatedArticle.RowID != int.MinValue)
                        ok &= dedicatedArticleCtl.Delete(dedicatedArticle, null);
                }
                else if (dedicatedArticle.RowID == int.MinValue)
                {
                    ok &= dedicatedArticleCtl.Insert(dedicatedArticle);
                }
                else
                {
                    ok &= dedicatedArticleCtl.Update(dedicatedArticle, dedicatedArticle.DBKey);
                }
            }
            return ok;
        }

        private bool SaveAdditionalValidArticles()
        {
            AdditionalValidArticleCtl additionalValidArticleCtl = GetDataLoader().GetAdditionalValidArticleCtl();
            bool ok = true;
            foreach (AdditionalValidArticle stored in additionalValidArticleCtl.GetAdditionalValidArticles(keyCtlKey()).ToList())
            {
                if (!AdditionalValidArticles.Any(x => !x.DeleteMeFlag && x.RowID == stored.RowID))
                    ok &= additionalValidArticleCtl.Delete(stored, null);
            }
            foreach (AdditionalValidArticle additionalValidArticle in AdditionalValidArticles.Where(x => !x.DeleteMeFlag))
            {
                additionalValidArticle.SetKey(keyCtlKey());
                ok &= additionalValidArticleCtl.Alter(additionalValidArticle, additionalValidArticle.DBKey);
            }
            return ok;
        }

        /// <summary>
        /// True when the working copies differ from what is stored.
        /// </summary>
        public bool HasChanges()
        {
            Key stored = Key.DBKeyIsEmpty() ? null : GetDataLoader().GetKeyCtl().GetKey(Key.DBKey);
            if (stored == null)
                return Key.Type != KeyTypeEnum.NEW_EMPTY;
            if (!stored.Equals(Key))
                return true;
            TapKey storedTapKey = GetDataLoader().GetTapKeyCtl().GetTapKey(stored);
            if (MuxKey.SupportsStartStop(Key.Type) && tapKey != null && (storedTapKey == null || !storedTapKey.Equals(tapKey)))
                return true;
            List<DedicatedArticle> storedDedicated = GetDataLoader().GetDedicatedArticleCtl().GetDedicatedArticles(stored).Where(x => !IsPortioningArticle(x.DrinkArticle)).ToList();
            List<DedicatedArticle> dedicated = DedicateArtTapPools.Concat(DedicateArtFollowLoans).ToList();
            if (dedicated.Any(x => x.DeleteMeFlag || x.RowID == int.MinValue) ||
                dedicated.Any(x => !storedDedicated.Any(y => y.RowID == x.RowID && y.Amount == x.Amount && y.Pieces == x.Pieces && DBUtilities.DBKeyEquals(y.DrinkArticle, x.DrinkArticle))))
                return true;
            if (Key.Type == KeyTypeEnum.POURER)
            {
                RcdProductKey storedPortioning = GetDataLoader().GetRcdArticleCtl().GetRcdProductKey(stored);
                if (!DBUtilities.DBKeyEquals(storedPortioning.GetPortioningArticle(), RcdProductKey.GetPortioningArticle()) ||
                    (RcdProductKey.GetPortioningArticle() != null && storedPortioning.DedicatedArticle_Amount != RcdProductKey.DedicatedArticle_Amount))
                    return true;
            }
            if (AdditionalValidArticles.Any(x => x.DeleteMeFlag || x.RowID == int.MinValue))
                return true;
            List<MixSequence> storedSequences = GetDataLoader().GetMixSequenceCtl().GetMixSequences(stored);
            List<MixSequence> sequences = GetMixSequences();
            return storedSequences.Count != sequences.Count ||
                   sequences.Any(x => !storedSequences.Any(y => y.EqualsDeep(x)));
        }

        /// <summary>
        /// Deletes the stored key with its tap key, dedicated articles, additional valid articles
        /// and recipe.
        /// </summary>
        public bool Delete()
        {
            if (originalKey == null || originalKey.DBKeyIsEmpty())
                return true;
            Key stored = GetDataLoader().GetKeyCtl().GetKey(originalKey.DBKey);
            if (stored == null)
                return true;
            return GetDataLoader().GetKeyCtl().Delete(stored, null);
        }
    }
}
