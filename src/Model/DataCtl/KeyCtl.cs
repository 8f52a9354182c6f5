using System;
using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Mux;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Product keys of all loaded modules. Keys of a display are ordered by their sequence number;
    /// places without a stored key are shown as NEW_EMPTY keys.
    /// </summary>
    public class KeyCtl : SmartProductCtl
    {
        /// <summary>
        /// Highest sequence number a key may have on one CAN node.
        /// </summary>
        public const int MaxKeySequence = 255;

        public KeyCtl(KeyFactory keyFactory, KeyReservoir keyReservoir)
        {
            SetFactory(keyFactory);
            SetReservoir(keyReservoir);
        }

        public KeyReservoir GetReservoir(bool? flag = null)
        {
            return smartReservoir as KeyReservoir;
        }

        private int GetStartSequence()
        {
            return GetDataLoader().SscBasicSettings.StartKeySequnce;
        }

        public Key GetKey(DBKey dbKey)
        {
            if (dbKey == null || dbKey.IsEmpty)
                return null;
            return GetReservoir().GetSmartProduct(dbKey, false);
        }

        /// <summary>
        /// The key of a scale: a PIECES or CONTAINER key whose ParentId is the scale id.
        /// </summary>
        public Key GetKey(Scale scale)
        {
            if (scale == null)
                return null;
            return GetReservoir().GetSmartProducts(scale.ModuleNr)
                .FirstOrDefault(x => (x.Type == KeyTypeEnum.PIECES || x.Type == KeyTypeEnum.CONTAINER) && x.ParentId == scale.Id);
        }

        public Key GetKey(short moduleNr, int busId, int sequenceNumber)
        {
            return GetReservoir().GetSmartProducts(moduleNr)
                .FirstOrDefault(x => x.CanNode != null && x.GetBusId() == busId && x.SequenceNumber == sequenceNumber);
        }

        /// <summary>
        /// Keys of the display with the given bus id in the active module.
        /// </summary>
        public List<Key> GetKeys(int busId)
        {
            short moduleNr = DataManager.DataLoaderFactory.Instance.GetActiveModuleNr();
            return GetReservoir().GetSmartProducts(moduleNr)
                .Where(x => x.CanNode != null && x.GetBusId() == busId)
                .OrderBy(x => x.SequenceNumber).ToList();
        }

        public List<Key> GetKeys(CanNode canNode)
        {
            if (canNode == null)
                return new List<Key>();
            return GetReservoir().GetSmartProducts(canNode.ModuleNr)
                .Where(x => DBUtilities.DBKeyEquals(x.CanNode, canNode))
                .OrderBy(x => x.SequenceNumber).ToList();
        }

        public List<Key> GetKeys(short moduleNr, CanNode canNode, IEnumerable<KeyTypeEnum> keyTypes)
        {
            return GetKeys(canNode).Where(x => x.ModuleNr == moduleNr && keyTypes.Contains(x.Type)).ToList();
        }

        public List<Key> GetKeys(short moduleNr, DrinkArticle drinkArticle)
        {
            if (drinkArticle == null)
                return new List<Key>();
            return GetReservoir().GetSmartProducts(moduleNr)
                .Where(x => DBUtilities.DBKeyEquals(x.DrinkArticle, drinkArticle)).ToList();
        }

        /// <summary>
        /// The CONTAINER keys of the scales that belong to the pool.
        /// </summary>
        public List<Key> GetKeys(ContainerScalePool containerScalePool)
        {
            List<Key> ret = new List<Key>();
            if (containerScalePool == null)
                return ret;
            foreach (Scale scale in GetDataLoader().GetScaleCtl().GetReservoir().GetSmartProducts(containerScalePool.ModuleNr))
            {
                if (scale.ContainerScalePool != null && scale.ContainerScalePool.DBKey.Equals(containerScalePool.DBKey))
                {
                    Key key = GetKey(scale);
                    if (key != null && key.Type == KeyTypeEnum.CONTAINER)
                        ret.Add(key);
                }
            }
            return ret;
        }

        /// <summary>
        /// Keys shown on a display without being placed on it: the keys of scales whose door lock
        /// is that display.
        /// </summary>
        public List<Key> GetAdonKeys(CanNode canNode)
        {
            return GetDataLoader().GetScaleCtl().GetKeys(canNode);
        }

        public Key CreateNewKey(int sequenceNumber, CanNode canNode, KeyTypeEnum keyTypeEnum)
        {
            Key key = new Key(canNode != null ? canNode.ModuleNr : (short)0);
            key.Type = keyTypeEnum;
            key.SequenceNumber = sequenceNumber;
            key.SetCanNode(canNode);
            new InitData.InitKey().Init(key);
            return key;
        }

        /// <summary>
        /// A place without a stored key.
        /// </summary>
        public bool IsEmpty(Key key)
        {
            return key == null || key.Type == KeyTypeEnum.NEW_EMPTY || key.DBKeyIsEmpty();
        }

        public int GetMaxSequence(Key key)
        {
            return MaxKeySequence;
        }

        public bool ExceedsMaxSequence(int sequenceNumber, Key key)
        {
            return sequenceNumber > GetMaxSequence(key);
        }

        /// <summary>
        /// The lowest free place of the node that is not below the start sequence and lies after
        /// fromSequence.
        /// </summary>
        public int GetNextAvailableSequenceNumber(short moduleNr, CanNode canNode, IEnumerable<KeyTypeEnum> keyTypes, int fromSequence)
        {
            HashSet<int> used = new HashSet<int>(GetKeys(moduleNr, canNode, keyTypes).Select(x => x.SequenceNumber));
            int seq = Math.Max(GetStartSequence(), fromSequence + 1);
            while (used.Contains(seq))
            {
                seq++;
            }
            return seq;
        }

        /// <summary>
        /// The place behind the last key of the node, or null when the node is full.
        /// </summary>
        public int? GetNewButtonSequenceNumber(CanNode canNode, short actModuleNr)
        {
            if (canNode == null)
                return null;
            List<Key> keys = GetKeys(canNode.ModuleNr, canNode, MuxKey.GetValidKeyTypeEnums());
            int seq = keys.Count == 0 ? GetStartSequence() : keys.Max(x => x.SequenceNumber) + 1;
            if (ExceedsMaxSequence(seq, keys.FirstOrDefault()))
                return null;
            return seq;
        }

        /// <summary>
        /// Orders the keys by sequence number and puts a NEW_EMPTY key on every free place between
        /// the start sequence and the last key; keys without a place follow at the end; a list
        /// shorter than one page is padded to a page.
        /// </summary>
        public List<Key> FillListWithEmptyKeys(List<Key> keys, CanNode canNode, int cellsPerPage)
        {
            List<Key> ret = new List<Key>();
            int seq = GetStartSequence();
            foreach (Key key in keys.Where(x => x != null && x.SequenceNumber != int.MinValue).OrderBy(x => x.SequenceNumber))
            {
                while (seq < key.SequenceNumber)
                {
                    ret.Add(CreateNewKey(seq, canNode, KeyTypeEnum.NEW_EMPTY));
                    seq++;
                }
                ret.Add(key);
                seq = key.SequenceNumber + 1;
            }
            ret.AddRange(keys.Where(x => x != null && x.SequenceNumber == int.MinValue));
            while (ret.Count < cellsPerPage && !ExceedsMaxSequence(seq, null))
            {
                ret.Add(CreateNewKey(seq, canNode, KeyTypeEnum.NEW_EMPTY));
                seq++;
            }
            return ret;
        }

        /// <summary>
        /// Moves keyFrom to the place of keyTo on the same node; the stored keys in between move
        /// one place towards the freed place.
        /// </summary>
        public SscMessage MoveKeysUpOrDown(Key keyFrom, Key keyTo)
        {
            SscMessage sscMessage = new SscMessage();
            if (keyFrom == null || keyTo == null || IsEmpty(keyFrom))
            {
                sscMessage.Add(MessageType.ERROR, Ausgabetexte.SwapKeysFailed);
                return sscMessage;
            }
            int from = keyFrom.SequenceNumber;
            int to = keyTo.SequenceNumber;
            if (from == to)
                return sscMessage;
            foreach (Key key in GetKeys(keyFrom.CanNode))
            {
                if (key.DBKey.Equals(keyFrom.DBKey))
                    continue;
                Key clone = Key.Clone(key);
                if (from < to && key.SequenceNumber > from && key.SequenceNumber <= to)
                    clone.SequenceNumber--;
                else if (from > to && key.SequenceNumber >= to && key.SequenceNumber < from)
                    clone.SequenceNumber++;
                else
                    continue;
                if (!Update(clone, clone.DBKey))
                    sscMessage.Add(MessageType.ERROR, Ausgabetexte.SwapKeysFailed + " " + clone.GetTechnicalDescription());
            }
            Key cloneFrom = Key.Clone(GetKey(keyFrom.DBKey) ?? keyFrom);
            cloneFrom.SequenceNumber = to;
            if (!Update(cloneFrom, cloneFrom.DBKey))
                sscMessage.Add(MessageType.ERROR, Ausgabetexte.SwapKeysFailed + " " + cloneFrom.GetTechnicalDescription());
            return sscMessage;
        }

        /// <summary>
        /// Exchanges the places of two keys (node and sequence number). A place without a stored key
        /// just takes the other key. With save false only the given objects are changed.
        /// </summary>
        public bool SwapSequenceNumber(Key key1, Key key2, bool save, out SscMessage sscMessage)
        {
            sscMessage = new SscMessage();
            if (key1 == null || key2 == null)
            {
                sscMessage.Add(MessageType.ERROR, Ausgabetexte.SwapKeysFailed);
                return false;
            }
            int seq1 = key1.SequenceNumber;
            CanNode node1 = key1.CanNode;
            key1.SequenceNumber = key2.SequenceNumber;
            key1.SetCanNode(key2.CanNode);
            key2.SequenceNumber = seq1;
            key2.SetCanNode(node1);
            if (!save)
                return true;

            bool ok = true;
            foreach (Key key in new[] { key1, key2 })
            {
                if (IsEmpty(key))
                    continue;
                Key clone = Key.Clone(key);
                if (!Update(clone, clone.DBKey))
                {
                    ok = false;
                    sscMessage.Add(MessageType.ERROR, Ausgabetexte.SwapKeysFailed + " " + clone.GetTechnicalDescription());
                }
            }
            return ok;
        }

        /// <summary>
        /// Reads the key again from its module database and replaces the stored values.
        /// </summary>
        public void ReloadData(Key key)
        {
            if (key == null || key.DBKeyIsEmpty())
                return;
            Key reloaded = ((KeyFactory)GetFactory()).ReadKey(key.ModuleNr, key.Id);
            if (reloaded == null)
                return;
            Key stored = GetKey(key.DBKey);
            LinkKey(reloaded, stored);
            if (stored != null)
                stored.Update(reloaded);
            if (!ReferenceEquals(stored, key))
                key.Update(reloaded);
        }

        private void LinkKey(Key key, Key old)
        {
            if (key.DrinkArticle != null)
                key.SetDrinkArticle(GetDataLoader().GetDrinkArticleCtl().GetReservoir().GetSmartProduct(key.DrinkArticle.DBKey, key.DrinkArticle));
            if (key.CanNode != null)
                key.SetCanNode(GetDataLoader().GetCanNodeCtl().GetReservoir().GetSmartProduct(key.CanNode.DBKey, key.CanNode));
            if (old != null)
                key._StartStopBehaviour = old._StartStopBehaviour;
        }

        /// <summary>
        /// Replaces the article placeholders of the loaded keys by the articles of the reservoir.
        /// </summary>
        public void SetDrinkArticle(KeyReservoir keyReservoir, DrinkArticleReservoir drinkArticleReservoir)
        {
            foreach (Key key in keyReservoir.GetSmartProducts())
            {
                if (key.DrinkArticle != null)
                    key.SetDrinkArticle(drinkArticleReservoir.GetSmartProduct(key.DrinkArticle.DBKey, key.DrinkArticle));
            }
        }

        /// <summary>
        /// Replaces the CAN-node placeholders of the loaded keys by the nodes of the node list and
        /// binds scale keys to their scale.
        /// </summary>
        public void SetParent(KeyReservoir keyReservoir)
        {
            CanNodeReservoir canNodeReservoir = GetDataLoader().GetCanNodeCtl().GetReservoir();
            ScaleReservoir scaleReservoir = GetDataLoader().GetScaleCtl().GetReservoir();
            foreach (Key key in keyReservoir.GetSmartProducts())
            {
                if (key.CanNode != null)
                    key.SetCanNode(canNodeReservoir.GetSmartProduct(key.CanNode.DBKey, key.CanNode));
                if ((key.Type == KeyTypeEnum.PIECES || key.Type == KeyTypeEnum.CONTAINER) && key.ParentId != int.MinValue)
                {
                    Scale scale = scaleReservoir.GetSmartProducts(key.ModuleNr).FirstOrDefault(x => x.Id == key.ParentId);
                    if (scale != null)
                        key.SetScale(scale);
                }
            }
        }

        internal override void Validate(SmartProduct smartProduct, ref SscMessage errors, bool printKey = false)
        {
            SscMessageContainer sscMessageContainer = new SscMessageContainer();
            new Validater.KeyValidator().Validate(smartProduct as Key, sscMessageContainer);
            foreach (SscMessage sscMessage in sscMessageContainer.Messages)
            {
                errors.Add(sscMessage.MessageType, GetPrefixMessage(smartProduct, printKey) + sscMessage.MessageText);
            }
        }

        /// <summary>
        /// Deletes the key together with what belongs to it: tap key, dedicated articles (tap pools,
        /// follow loans), additional valid articles and the mix recipe. With preReporting nothing is
        /// deleted, the deletes are only reported.
        /// </summary>
        internal override bool Delete(SmartProduct smartProduct, ReportQueue preReporting = null)
        {
            Key key = smartProduct as Key;
            if (key != null && !key.DBKeyIsEmpty())
            {
                DataManager.DataLoader dataLoader = GetDataLoader();
                TapKey tapKey = dataLoader.GetTapKeyCtl().GetTapKey(key);
                if (tapKey != null)
                    dataLoader.GetTapKeyCtl().Delete(tapKey, preReporting);
                foreach (DedicatedArticle dedicatedArticle in dataLoader.GetDedicatedArticleCtl().GetDedicatedArticles(key).ToList())
                    dataLoader.GetDedicatedArticleCtl().Delete(dedicatedArticle, preReporting);
                foreach (AdditionalValidArticle additionalValidArticle in dataLoader.GetAdditionalValidArticleCtl().GetAdditionalValidArticles(key).ToList())
                    dataLoader.GetAdditionalValidArticleCtl().Delete(additionalValidArticle, preReporting);
                dataLoader.GetMixSequenceCtl().DeleteMixSequences(key, preReporting);
            }
            return base.Delete(smartProduct, preReporting);
        }

        /// <summary>
        /// Links keys read from another module of the CAN domain to the nodes and scales of that
        /// module (DomainManager). Keys do not refer to devices, so deviceReservoir links nothing.
        /// </summary>
        public void SetParent(CanNodeCtl canNodeCtl, CanNodeReservoir canNodeReservoir, DeviceReservoir deviceReservoir, ScaleReservoir scaleReservoir, KeyReservoir keyReservoir)
        {
            foreach (Key key in keyReservoir.GetSmartProducts())
            {
                if (key.CanNode != null)
                    key.SetCanNode(canNodeReservoir.GetSmartProduct(key.CanNode.DBKey, key.CanNode));
                if ((key.Type == KeyTypeEnum.PIECES || key.Type == KeyTypeEnum.CONTAINER) && key.ParentId != int.MinValue)
                {
                    Scale scale = scaleReservoir.GetSmartProducts(key.ModuleNr).FirstOrDefault(x => x.Id == key.ParentId);
                    if (scale != null)
                        key.SetScale(scale);
                }
            }
        }

        /// <summary>
        /// Adds a key of another module of the CAN domain to the list.
        /// </summary>
        public void AddDomaintProduc(Key key)
        {
            if (key != null && GetKey(key.DBKey) == null)
                GetReservoir().Add(key);
        }

        public Key GetDomaintProduct(DBKey dbKey)
        {
            return GetKey(dbKey);
        }
    }
}
