/*
 * Holds one VNC connection's description, address, port and password, and converts it to and from
 * single-line JSON with Newtonsoft.Json; FromJson can fall back to the constructor defaults
 * instead of returning null.
 */
using Newtonsoft.Json;

namespace ObsaTra.Model.ConfigModule
{
    class KeyVncConnection
    {
        public string Description { get; set; }
        public string IP { get; set; }
        public int Port { get; set; }
        public string Password { get; set; }

        public KeyVncConnection()
        {
            Description = "New";
            IP = "1.1.1.1";
            Port = 5900;
            Password = null;
        }

        public static KeyVncConnection FromJson(string json, bool createIfNull)
        {
            try
            {
                // Blank input only yields defaults when createIfNull is set; otherwise it goes on
                // to the deserializer.
                if (createIfNull && string.IsNullOrWhiteSpace(json)) return new KeyVncConnection();

                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.NullValueHandling = NullValueHandling.Ignore;

                return JsonConvert.DeserializeObject<KeyVncConnection>(json, settings);
            }
            catch
            {
                // Any parse failure gives defaults when createIfNull is set, else null.
                if (createIfNull) return new KeyVncConnection();

                return null;
            }
        }

        public static string ToJson(KeyVncConnection vncConnectionInfo)
        {
            return JsonConvert.SerializeObject(vncConnectionInfo, Formatting.None);
        }
    }
}
