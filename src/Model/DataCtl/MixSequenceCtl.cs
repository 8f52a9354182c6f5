using System.Collections.Generic;
using System.Linq;
using ObsaTra.Model.Data;
using ObsaTra.Model.DataFactory;
using ObsaTra.Model.Reservoir;

namespace ObsaTra.Model.DataCtl
{
    /// <summary>
    /// Recipe parts of the mix keys.
    /// </summary>
    public class MixSequenceCtl : SmartProductCtl
    {
        public MixSequenceCtl(MixSequenceFactory mixSequenceFactory, MixSequenceReservoir mixSequenceReservoir)
        {
            SetFactory(mixSequenceFactory);
            SetReservoir(mixSequenceReservoir);
        }

        public MixSequenceReservoir GetReservoir()
        {
            return smartReservoir as MixSequenceReservoir;
        }

        public List<MixSequence> GetMixSequences(Key key)
        {
            if (key == null || key.DBKeyIsEmpty())
                return new List<MixSequence>();
            return GetReservoir().GetSmartProducts(key.ModuleNr)
                .Where(x => x.Key != null && x.Key.DBKey.Equals(key.DBKey))
                .OrderBy(x => x.SequenceNumber).ToList();
        }

        public void SetKeys(KeyReservoir keyReservoir)
        {
            foreach (MixSequence mixSequence in GetReservoir().GetSmartProducts())
            {
                if (mixSequence.Key != null)
                    mixSequence.SetKey(keyReservoir.GetSmartProduct(mixSequence.Key.DBKey, mixSequence.Key));
            }
        }

        public void SetTapLayouts(TapLayoutReservoir tapLayoutReservoir)
        {
            foreach (MixSequence mixSequence in GetReservoir().GetSmartProducts())
            {
                if (mixSequence.TapLayout != null)
                    mixSequence.SetTapLayout(tapLayoutReservoir.GetSmartProduct(mixSequence.TapLayout.DBKey, mixSequence.TapLayout));
            }
        }

        /// <summary>
        /// Stores the recipe of the key: the given sequences are inserted or updated, stored ones
        /// that are no longer part of it are deleted.
        /// </summary>
        public bool SaveMixSequences(Key key, List<MixSequence> mixSequences)
        {
            bool ok = true;
            foreach (MixSequence old in GetMixSequences(key))
            {
                if (!mixSequences.Any(x => x.Id == old.Id))
                    ok &= Delete(old, null);
            }
            foreach (MixSequence mixSequence in mixSequences)
            {
                mixSequence.SetKey(key);
                if (mixSequence.Id == int.MinValue)
                {
                    ok &= Insert(mixSequence);
                }
                else
                {
                    MixSequence stored = GetReservoir().GetSmartProduct(mixSequence.DBKey, false);
                    if (stored == null || !stored.EqualsDeep(mixSequence))
                        ok &= Update(mixSequence, mixSequence.DBKey);
                }
            }
            return ok;
        }

        public bool DeleteMixSequences(Key key, ReportQueue preReporting)
        {
            bool ok = true;
            foreach (MixSequence mixSequence in GetMixSequences(key))
                ok &= Delete(mixSequence, preReporting);
            return ok;
        }
    }
}
