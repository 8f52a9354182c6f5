/*
 * Defines a fixed mapping from named settings to integer object indices, with no logic of its own.
 */
using Peak.Can.Basic;
using ObsaTra.Ui;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace ObsaTra.Model
{
    /// <summary>
    /// Every member has an explicit value, so reordering or inserting members leaves existing
    /// numbers unchanged, and casting a member to int yields exactly the listed value.
    /// </summary>
    public enum ObjectIndexEnum
    {
        AUTOMATIC_REVERSE = 24853,
        CAN_SENSOR_PRESSURE = 24844,

        /// <summary>
        /// Members from here through 24910 run consecutively in steps of one.
        /// </summary>
        NUMBER_OF_FEED_LINES = 24896,
        MAX_PERMISSIBLE_BARRELS_ACTIVE = 24897,
        PRESSURE_SWITCHING_THRESHOLD = 24898,
        MAX_WAITING_PRESSURE_BUILD_UP = 24899,
        WAITING_TIME_CHANGEOVER = 24900,
        MAX_PERMISSIBLE_VENTING_ATTEMPTS = 24901,
        MAX_PERMISSIBLE_VENTING_TIME = 24902,
        PAUSE_VENTING_ATTEMPT = 24903,
        DECREASE_USED_VENTING_TIME = 24904,
        NUMBER_AUTOMATIC_POST_DEAERATION_ATTEMPTS = 24905,
        POST_VENTING_TIME = 24906,
        PAUSE_POST_DEAERATION = 24907,
        DURATION_WATER_FLUSHING = 24908,
        WAITING_TIME_UNTIL_WATER_FLUSH = 24909,
        FUNCTION_AVAILABLE_ADDITIONAL_VALVES = 24910,

        MULTISWICHCH_COUNT_SENSOR = 24912,



        /// <summary>
        /// No member has a value from 24913 to 24928, so casting such an integer to this enum gives
        /// an unnamed value.
        /// </summary>
        SAFETY_TIME_WATER = 24929,
        SAFETY_TIME_SODA = 24930,
        SAFETY_TIME_CAUSTIC_BASE = 24931,
        SAFETY_TIME_CO2_PRESSURE_SURGE = 24932,
        ACTIVE_TIME_CO2_PRESSURE_SURGE = 24933,
        PAUSE_TIME_CO2_PRESSURE_SURGE = 24934,
        ACTIVE_TIME_DRAIN_WATER_FLUSH = 24935,
        IMPULSE_DRAIN_WATER_FLUSH = 24936,
        INTERVAL_DRAIN_WATER_FLUSH = 24937,
        IMPULSE_FILLING_TANK = 24938,
        /// <summary>
        /// No member has a value from 24939 to 24941.
        /// </summary>
        FUNCTION_CO2_PRESSURE_SHOCK_CLEANING = 24942,
        FUNCTION_LYE_CLEANING = 24943,

    }
}
