/*
 * Sets valve defaults in two stages: common values first, then per-type overrides in the switch,
 * after UNKNOWN has been mapped to MIX. The second Init copies another valve and then sets the
 * name to "New".
 */
using Renci.SshNet.Messages;
using ObsaTra.Model.Data;
using System;

namespace ObsaTra.Model.InitData
{
    internal class InitValve
    {
        /// <summary>
        /// Maps only UNKNOWN to MIX; every other type is returned unchanged.
        /// </summary>
        internal ValveTypeEnum Check(ValveTypeEnum valveTypeEnum)
        {
            if (valveTypeEnum == ValveTypeEnum.UNKNOWN)
            {
                valveTypeEnum = ValveTypeEnum.MIX;
            }
            return valveTypeEnum;
        }

        internal void Init(Valve valve)
        {
            //Name
            if (string.IsNullOrEmpty(valve.Name))
            {
                valve.Name = "New";
            }

            valve.MixRatio = 5;

            // Must run before the switch so an UNKNOWN valve gets the MIX overrides.
            valve.Type = Check(valve.Type);

            valve.RefreshIntervalSeconds = 60;
            valve.DefaultPowerPercent = 25;
            valve.OpenTimeMs = 100;
            valve.FlowTimePerLiterMs = 15000;
            valve.TimeoutSeconds = (short)5;

            // The four per-power flow times start at 0; only PUMP fills them, all with its
            // FlowTimePerLiterMs.
            valve.FlowTimePerLiterMsAt100 = 0;
            valve.FlowTimePerLiterMsAt75 = 0;
            valve.FlowTimePerLiterMsAt50 = 0;
            valve.FlowTimePerLiterMsAt25 = 0;

            // Types without a case keep the common values above; for example STOP ends with 25
            // percent power, 150 ms open time and 15000 ms per liter.
            switch (valve.Type)
            {
                case ValveTypeEnum.STOP:
                    valve.DefaultPowerPercent = 25;
                    valve.OpenTimeMs = 150;
                    break;

                case ValveTypeEnum.CALL:
                    valve.DefaultPowerPercent = 40;
                    valve.OpenTimeMs = 200;
                    valve.FlowTimePerLiterMs = 40000;
                    break;

                case ValveTypeEnum.MIX:
                    valve.DefaultPowerPercent = 40;
                    valve.OpenTimeMs = 150;
                    break;

                case ValveTypeEnum.PUMP:
                    valve.FlowTimePerLiterMs = 15000;

                    //Die gleichen Flowzeiten
                    valve.FlowTimePerLiterMsAt100 = valve.FlowTimePerLiterMs;
                    valve.FlowTimePerLiterMsAt75 = valve.FlowTimePerLiterMs;
                    valve.FlowTimePerLiterMsAt50 = valve.FlowTimePerLiterMs;
                    valve.FlowTimePerLiterMsAt25 = valve.FlowTimePerLiterMs;

                    valve.PumpMinPowerPercent = 20;
                    valve.DefaultPowerPercent = 50;
                    break;

                // POWER_LOCKED sets FlowTimePerLiterMs to 0, and its refresh interval repeats the
                // common 60 seconds.
                case ValveTypeEnum.POWER_LOCKED:
                    valve.DefaultPowerPercent = 40;
                    valve.OpenTimeMs = 350;
                    valve.FlowTimePerLiterMs = 0;
                    valve.RefreshIntervalSeconds = 60;
                    break;

                case ValveTypeEnum.SWITCHING:
                    valve.DefaultPowerPercent = 40;
                    valve.OpenTimeMs = 200;
                    break;

                case ValveTypeEnum.CODE_CAP:
                    valve.DefaultPowerPercent = 40;
                    break;

                default:
                    break;
            }
        }

        internal void Init(Valve valve, Valve init)
        {
            // Unlike the other Init helpers, the target's previous name is not kept; it is always
            // set to "New".
            valve.Update(init);
            //Name
            valve.Name = "New";
        }
    }
}
