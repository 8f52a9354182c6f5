/*
 * Sets default values for a key, copies another key's settings while keeping its identity fields,
 * and derives the credit automode from the key type. ForecastCreditAutomode picks a mode per type:
 * taps depend on start/stop support and the start/stop behaviour, modules on the major version.
 */
using Newtonsoft.Json.Linq;
using ObsaTra.DataManager;
using ObsaTra.Model.Data;
using ObsaTra.Model.Mux;
using System;
using System.ComponentModel;

namespace ObsaTra.Model.InitData
{
    internal class InitKey
    {
        internal void Init(ObsaTra.Model.Data.Key key)
        {
            key.Pieces = 1;
            key.Price = 0;
            key.Amount = 0;
            // Here module keys get IMMEDIATELY regardless of version, unlike
            // ForecastCreditAutomode.
            if (key.Type == KeyTypeEnum.MODULE)
            {
                key.CreditAutomode = CreditAutomodeEnum.IMMEDIATELY;
            }
            else
            {
                key.CreditAutomode = CreditAutomodeEnum.ACTIVE;
            }
            key.TimeEnabled = "00:00";
            key.TimeDisabled = "23:59";
            key.DebitPermPauseMs = 1500;
            key.ColorScheme = 0;
            key.PermanentDebitAllowed = true;
        }

        internal void Init(Key key, Key init)
        {
            // The clone is taken before Update so sequence number, description and drink article
            // of the target survive copying from init.
            Key kc = Key.Clone(key);
            key.Update(init);

            key.SequenceNumber = kc.SequenceNumber;
            key.Description = kc.Description;
            key.SetDrinkArticle(kc.DrinkArticle);
        }

        /// <summary>
        /// Versucht alle vorhandenen Key-Parameter zu nutzen um
        /// den neuen CreditAutomode so gut wie möglich abzuleiten.
        /// </summary>
        internal void ForecastCreditAutomode(Key key)
        {
            // Key types matched by no branch below keep their current CreditAutomode.
            if (key.Type == KeyTypeEnum.TAP)
            {
                // ACTIVE is the tap default and stays when MuxKey reports no start/stop support.
                key.CreditAutomode = CreditAutomodeEnum.ACTIVE;

                MuxKey mk = new MuxKey(key);

                if (mk.SupportsStartStop())
                {
                    // Key hat Orginal- bzw. extern-Start und Stop
                    if (key._StartStopBehaviour == StartStopBehaviourEnum.OrginalStarttasteOrginalStopptaste ||
                        key._StartStopBehaviour == StartStopBehaviourEnum.ExternesDisplayStarttaste)
                    {
                        key.CreditAutomode = CreditAutomodeEnum.ACTIVE;
                        return;
                    }
                    // Key hat intern-Start und Stop
                    key.CreditAutomode = CreditAutomodeEnum.NOT_ACTIVE;
                    return;
                }

            }
            else if (key.Type == KeyTypeEnum.MODULE)
            {
                // Example: major version 49 or higher gives IMMEDIATELY, 48 gives ACTIVE.
                if (DataLoaderFactory.Instance.GetMajorVersion() >= 49)
                {
                    key.CreditAutomode = CreditAutomodeEnum.IMMEDIATELY;
                }
                else
                {
                    key.CreditAutomode = CreditAutomodeEnum.ACTIVE;
                }
            }
            else if (key.Type == KeyTypeEnum.TAPPOOL)
            {
                key.CreditAutomode = CreditAutomodeEnum.ACTIVE;
            }
            else if (key.Type == KeyTypeEnum.CONTAINER)
            {
                key.CreditAutomode = CreditAutomodeEnum.ACTIVE;
            }
            else if (key.Type == KeyTypeEnum.NAVIGATION)
            {
                key.CreditAutomode = CreditAutomodeEnum.NOT_ACTIVE;
            }
        }
    }
}
