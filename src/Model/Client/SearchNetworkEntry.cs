using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace ObsaTra.Model.Client
{
    /// <summary>
    /// One search network: the first three parts of an IPv4 address and the range of host numbers,
    /// stored in the settings as "192.168.1.1-254"; several entries are joined by ";".
    /// </summary>
    public class SearchNetworkEntry
    {
        internal const char Separator = ';';

        public string Subnet { get; set; }
        public int From { get; set; }
        public int To { get; set; }

        public bool IsEmpty
        {
            get { return string.IsNullOrWhiteSpace(Subnet); }
        }

        /// <summary>
        /// Null when the entry is usable or blank; otherwise the error text.
        /// </summary>
        public string Validate()
        {
            if (IsEmpty)
            {
                return null;
            }
            string[] parts = Subnet.Trim().Split('.');
            if (parts.Length != 3 || parts.Any(p => !byte.TryParse(p, out _)) || !IPAddress.TryParse(Subnet.Trim() + ".0", out _))
            {
                return Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.Subnet) + ": " + Subnet;
            }
            if (From < 0 || To > 255 || From > To)
            {
                return Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.From + " / " + Ausgabetexte.Until) + ": " + Subnet + " " + From + "-" + To;
            }
            return null;
        }

        public string ToConfigEntry()
        {
            return Subnet.Trim() + "." + From + "-" + To;
        }

        public IEnumerable<string> GetAddresses()
        {
            for (int i = From; i <= To; i++)
            {
                yield return Subnet.Trim() + "." + i;
            }
        }

        public static string Build(IEnumerable<SearchNetworkEntry> entries)
        {
            return string.Join(Separator.ToString(), entries.Where(e => !e.IsEmpty).Select(e => e.ToConfigEntry()));
        }

        /// <summary>
        /// Reads the entries of the settings text; entries that can't be read go into errorList.
        /// </summary>
        public static List<SearchNetworkEntry> Parse(string searchNetworks, out List<string> errorList)
        {
            List<SearchNetworkEntry> entries = new List<SearchNetworkEntry>();
            errorList = new List<string>();
            if (string.IsNullOrWhiteSpace(searchNetworks))
            {
                return entries;
            }
            foreach (string text in searchNetworks.Split(new[] { Separator, ',', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim()).Where(t => t.Length > 0))
            {
                SearchNetworkEntry entry = null;
                int lastDot = text.LastIndexOf('.');
                int dash = text.IndexOf('-', Math.Max(lastDot, 0));
                if (lastDot > 0 && dash > lastDot
                    && int.TryParse(text.Substring(lastDot + 1, dash - lastDot - 1), out int from)
                    && int.TryParse(text.Substring(dash + 1), out int to))
                {
                    entry = new SearchNetworkEntry { Subnet = text.Substring(0, lastDot), From = from, To = to };
                }
                if (entry == null || entry.Validate() != null)
                {
                    errorList.Add(text);
                }
                else
                {
                    entries.Add(entry);
                }
            }
            return entries;
        }
    }
}
