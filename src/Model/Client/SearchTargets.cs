using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ObsaTra.Model.Components;

namespace ObsaTra.Model.Client
{
    /// <summary>
    /// The addresses of the search networks in the settings; the search asks each of them for its
    /// version (GET /config/1.0/version), so devices outside the broadcast reach are found too.
    /// </summary>
    public static class SearchTargets
    {
        internal const int MaxTargets = 5 * 256;

        /// <summary>
        /// Null when the whole settings text is usable; otherwise the error text.
        /// </summary>
        public static string Validate(string searchNetworks)
        {
            List<SearchNetworkEntry> entries = SearchNetworkEntry.Parse(searchNetworks, out List<string> errorList);
            if (errorList.Count > 0)
            {
                return Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.SearchNetworks) + ": " + string.Join(", ", errorList);
            }
            List<string> doubles = entries.GroupBy(e => e.Subnet.Trim()).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
            if (doubles.Count > 0)
            {
                return Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.Subnet) + ": " + string.Join(", ", doubles);
            }
            if (GetAddresses(searchNetworks).Count > MaxTargets)
            {
                return Ausgabetexte.InvalidThing.Replace("{0}", Ausgabetexte.SearchNetworks);
            }
            return null;
        }

        public static List<string> GetAddresses(string searchNetworks)
        {
            return SearchNetworkEntry.Parse(searchNetworks, out _).SelectMany(e => e.GetAddresses()).Distinct().ToList();
        }

        /// <summary>
        /// The devices that answer in the search networks, with version and module id.
        /// </summary>
        public static async Task<List<SscModule>> SearchAsync(string searchNetworks)
        {
            List<SscModule> modules = new List<SscModule>();
            foreach (string ip in GetAddresses(searchNetworks))
            {
                modules.Add(new SscModule(ip));
            }
            await Task.WhenAll(modules.Select(ProbeAsync));
            return modules.Where(m => m.AnswerTCP).ToList();
        }

        private static async Task ProbeAsync(SscModule sscModule)
        {
            string version = await ObsaTraClientProzessor.GetVersionShort(sscModule.IpAddress);
            if (version.Equals(Ausgabetexte.Offline))
            {
                return;
            }
            short moduleId = await ObsaTraClientProzessor.GetModuleId(sscModule.IpAddress);
            if (moduleId == short.MinValue)
            {
                return;
            }
            sscModule.SetVersion(version);
            sscModule.SetModuleId(moduleId);
            sscModule.SetIpValidated(sscModule.IpAddress);
            sscModule.AnswerTCP = true;
        }
    }
}
