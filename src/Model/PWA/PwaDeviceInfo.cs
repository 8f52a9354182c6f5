/*
 * Data shape of a device info record read from or written as JSON with Newtonsoft. Each property
 * binds to the JSON key given in its JsonProperty attribute. Numeric properties are nullable, so a
 * missing or null key leaves null instead of 0. No validation or conversion happens in this class.
 */
using Newtonsoft.Json;
using System;

namespace ObsaTra.Model.PWA
{
    [Serializable]
    internal class PwaDeviceInfo
    {
        /// <summary>
        /// Id des Moduls
        /// </summary>
        [JsonProperty("device_id")]
        public int? DeviceId { get; set; }

        /// <summary>
        /// Name des Moduls
        /// </summary>
        [JsonProperty("device_name")]
        public string DeviceName { get; set; }

        /// <summary>
        /// The serial number is held as a nullable int, so a JSON number outside the int range
        /// fails to deserialize.
        /// </summary>
        [JsonProperty("serialnumber")]
        public int? SerialNumber { get; set; }

        /// <summary>
        /// Software Version Major
        /// </summary>
        [JsonProperty("software_version_major")]
        public int? SoftwareVersionMajor { get; set; }

        /// <summary>
        /// Software Version Variant
        /// </summary>
        [JsonProperty("software_version_variant")]
        public int? SoftwareVersionVariant { get; set; }

        /// <summary>
        /// Software Version Minor
        /// </summary>
        [JsonProperty("software_version_minor")]
        public int? SoftwareVersionMinor { get; set; }

        /// <summary>
        /// Konfigurations Status
        /// </summary>
        [JsonProperty("configuration_status")]
        public int? ConfigurationStatus { get; set; }

        /// <summary>
        /// Konfigurations Hash
        /// </summary>
        [JsonProperty("configuration_hash")]
        public string ConfigurationHash { get; set; }

        /// <summary>
        /// Konfigurations Updatezeitpunkt
        /// </summary>
        [JsonProperty("configuration_update_ts")]
        public int? ConfigurationUpdateTs { get; set; }

        /// <summary>
        /// Location fields are plain strings taken as given, and they are null when the key is
        /// missing.
        /// </summary>
        [JsonProperty("location_street")]
        public string LocationStreet { get; set; }

        [JsonProperty("location_postalcode")]
        public string LocationPostalcode { get; set; }

        [JsonProperty("location_city")]
        public string LocationCity { get; set; }

        [JsonProperty("location_country")]
        public string LocationCountry { get; set; }

        
        /// <summary>
        /// Unlike the snake_case keys around it, this property binds to a key spelled
        /// LocationCountryIso2 in the JSON.
        /// </summary>
        [JsonProperty("LocationCountryIso2")]
        public string LocationCountryIso2 { get; set; }

        [JsonProperty("location_country_iso3")]
        public string LocationCountryIso3 { get; set; }

        /// <summary>
        /// Latitude and longitude stay as text, so any numeric use needs parsing elsewhere.
        /// </summary>
        [JsonProperty("location_latitude")]
        public string LocationLatitude { get; set; }

        [JsonProperty("location_longitude")]
        public string LocationLongitude { get; set; }
    }
}
