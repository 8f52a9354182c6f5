using System;
using System.Collections.Generic;
using ObsaTra.Model.Data;

namespace ObsaTra.Model
{
    /// <summary>
    /// The device objects (parameters) each kind of board offers, with comment, limits and length;
    /// entries not stored carry the value -1 (switched off).
    /// </summary>
    public class CanNodeObjectInitHelper
    {
        private const int NotSet = -1;

        /// <summary>
        /// The object list of the board's kind; boards without parameters give an empty list.
        /// </summary>
        public List<CanNodeObject> CrtCanNodeObjects(CircuitBoard circuitBoard)
        {
            List<CanNodeObject> result = new List<CanNodeObject>();
            CanNode canNode = circuitBoard.CanNode;
            switch (circuitBoard.CircuitBoardEnum)
            {
                case CircuitBoardEnum.WALLA:
                case CircuitBoardEnum.WALLA_SIGNAL_KOMBI:
                    result.Add(Crt(canNode, ObjectIndexEnum.NUMBER_OF_FEED_LINES, 0, "Anzahl Zuleitungen", 0, 255, 1));
                    result.Add(Crt(canNode, ObjectIndexEnum.MAX_PERMISSIBLE_BARRELS_ACTIVE, 0, "Max. zulässige aktive Fässer", 0, 255, 1));
                    result.Add(Crt(canNode, ObjectIndexEnum.PRESSURE_SWITCHING_THRESHOLD, 0, "Umschaltdruck", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.MAX_WAITING_PRESSURE_BUILD_UP, 0, "Max. Wartezeit Druckaufbau", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.WAITING_TIME_CHANGEOVER, 0, "Wartezeit Umschaltung", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.MAX_PERMISSIBLE_VENTING_ATTEMPTS, 0, "Max. zulässige Entlüftungsversuche", 0, 255, 1));
                    result.Add(Crt(canNode, ObjectIndexEnum.MAX_PERMISSIBLE_VENTING_TIME, 0, "Max. zulässige Entlüftungszeit", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.PAUSE_VENTING_ATTEMPT, 0, "Pause Entlüftungsversuch", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.DECREASE_USED_VENTING_TIME, 0, "Verringerung genutzte Entlüftungszeit", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.NUMBER_AUTOMATIC_POST_DEAERATION_ATTEMPTS, 0, "Anzahl automatische Nachentlüftungen", 0, 255, 1));
                    result.Add(Crt(canNode, ObjectIndexEnum.POST_VENTING_TIME, 0, "Nachentlüftungszeit", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.PAUSE_POST_DEAERATION, 0, "Pause Nachentlüftung", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.DURATION_WATER_FLUSHING, 0, "Dauer Wasserspülung", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.WAITING_TIME_UNTIL_WATER_FLUSH, 0, "Wartezeit bis Wasserspülung", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.FUNCTION_AVAILABLE_ADDITIONAL_VALVES, 0, "Funktion zusätzliche Ventile", 0, 255, 1));
                    break;
                case CircuitBoardEnum.MAX_CLEANER:
                    result.Add(Crt(canNode, ObjectIndexEnum.SAFETY_TIME_WATER, 0, "Sicherheitszeit Wasser", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.SAFETY_TIME_SODA, 0, "Sicherheitszeit Soda", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.SAFETY_TIME_CAUSTIC_BASE, 0, "Sicherheitszeit Lauge", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.SAFETY_TIME_CO2_PRESSURE_SURGE, 0, "Sicherheitszeit CO2-Druckstoß", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.ACTIVE_TIME_CO2_PRESSURE_SURGE, 0, "Aktivzeit CO2-Druckstoß", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.PAUSE_TIME_CO2_PRESSURE_SURGE, 0, "Pausenzeit CO2-Druckstoß", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.ACTIVE_TIME_DRAIN_WATER_FLUSH, 0, "Aktivzeit Ablauf Wasserspülung", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.IMPULSE_DRAIN_WATER_FLUSH, 0, "Impulse Ablauf Wasserspülung", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.INTERVAL_DRAIN_WATER_FLUSH, 0, "Intervall Ablauf Wasserspülung", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.IMPULSE_FILLING_TANK, 0, "Impulse Füllung Behälter", 0, 65535, 2));
                    result.Add(Crt(canNode, ObjectIndexEnum.FUNCTION_CO2_PRESSURE_SHOCK_CLEANING, 1, "Funktion CO2-Druckstoßreinigung", 0, 1, 1));
                    result.Add(Crt(canNode, ObjectIndexEnum.FUNCTION_LYE_CLEANING, 2, "Funktion Laugenreinigung", 0, 2, 1));
                    break;
            }
            return result;
        }

        /// <summary>
        /// The choices of a function object under the given subindex, one object per value.
        /// </summary>
        public List<CanNodeObject> CrtCanNodeObjects(CanNode canNode, ObjectIndexEnum objectIndex, int subIndex)
        {
            List<CanNodeObject> result = new List<CanNodeObject>();
            if (objectIndex == ObjectIndexEnum.FUNCTION_LYE_CLEANING)
            {
                foreach (LyeTypeEnum lyeType in Enum.GetValues(typeof(LyeTypeEnum)))
                {
                    result.Add(CrtChoice(canNode, objectIndex, subIndex, (int)lyeType, Util.EnumTranslate(lyeType)));
                }
            }
            else
            {
                result.Add(CrtChoice(canNode, objectIndex, subIndex, 0, "Aus"));
                result.Add(CrtChoice(canNode, objectIndex, subIndex, 1, "Ein"));
            }
            return result;
        }

        private static CanNodeObject CrtChoice(CanNode canNode, ObjectIndexEnum objectIndex, int subIndex, int value, string comment)
        {
            CanNodeObject canNodeObject = Crt(canNode, objectIndex, subIndex, comment, value, value, 1);
            canNodeObject.Value = value;
            return canNodeObject;
        }

        private static CanNodeObject Crt(CanNode canNode, ObjectIndexEnum objectIndex, int subIndex, string comment, int minValue, int maxValue, int length)
        {
            return new CanNodeObject(canNode.ModuleNr, canNode.Id, (int)objectIndex, subIndex)
            {
                Comment = comment,
                MinValue = minValue,
                MaxValue = maxValue,
                Length = length,
                Value = NotSet
            };
        }
    }
}
