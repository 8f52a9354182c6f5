using System;
using System.Collections.Generic;
using System.Linq;

namespace ObsaTra.Model.PWA
{
    /// <summary>
    /// One row of FrmPwaSelectObsatra: up to ten texts and the operator, location and device it
    /// stands for.
    /// </summary>
    internal class PwaFilterData
    {
        public string Data01 { get; set; }
        public string Data02 { get; set; }
        public string Data03 { get; set; }
        public string Data04 { get; set; }
        public string Data05 { get; set; }
        public string Data06 { get; set; }
        public string Data07 { get; set; }
        public string Data08 { get; set; }
        public string Data09 { get; set; }
        public string Data10 { get; set; }

        public PwaOperator PwaOperator { get; set; }
        public PwaLocation PwaLocation { get; set; }
        public PwaDevice PwaDevice { get; set; }

        internal bool Contains(string text)
        {
            return new[] { Data01, Data02, Data03, Data04, Data05, Data06, Data07, Data08, Data09, Data10 }
                .Any(d => d != null && d.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }

    /// <summary>
    /// Lists operators, locations or devices of the web app, narrowed by a chosen operator and
    /// location and by a search text.
    /// </summary>
    internal class PwaFilter
    {
        private enum PwaFilterMode { OPERATOR, LOCATION, DEVICE }

        private readonly List<PwaOperator> pwaOperators;
        private PwaFilterMode mode = PwaFilterMode.LOCATION;
        private string filterText = "";

        public PwaFilter(List<PwaOperator> pwaOperators)
        {
            this.pwaOperators = pwaOperators ?? new List<PwaOperator>();
        }

        public PwaOperator FilterOperator { get; private set; }
        public PwaLocation FilterLocation { get; private set; }

        public string DataHeader01 { get; private set; }
        public string DataHeader02 { get; private set; }
        public string DataHeader03 { get; private set; }
        public string DataHeader04 { get; private set; }
        public string DataHeader05 { get; private set; }
        public string DataHeader06 { get; private set; }
        public string DataHeader07 { get; private set; }
        public string DataHeader08 { get; private set; }
        public string DataHeader09 { get; private set; }
        public string DataHeader10 { get; private set; }

        public void SetOperatorOn()
        {
            mode = PwaFilterMode.OPERATOR;
            SetHeaders(Ausgabetexte.API_Operator, "ID", Ausgabetexte.API_Location, Ausgabetexte.API_Device, "", "", "", "", "", "");
        }

        public void SetLocationOn()
        {
            mode = PwaFilterMode.LOCATION;
            SetHeaders(Ausgabetexte.API_Location, Ausgabetexte.API_Operator, "ID", Ausgabetexte.API_Device, "", "", "", "", "", "");
        }

        public void SetDeviceOn()
        {
            mode = PwaFilterMode.DEVICE;
            SetHeaders(Ausgabetexte.API_Device, "ID", "Serial", "Version", Ausgabetexte.API_Location, Ausgabetexte.API_Operator, "Street", "City", "Country", "Config");
        }

        public void SetFilter(PwaOperator pwaOperator, PwaLocation pwaLocation)
        {
            FilterOperator = pwaOperator;
            FilterLocation = pwaLocation;
        }

        public void SetFilter(string text)
        {
            filterText = text ?? "";
        }

        public IEnumerable<PwaFilterData> GetFilterdData()
        {
            IEnumerable<PwaFilterData> data;
            switch (mode)
            {
                case PwaFilterMode.OPERATOR:
                    data = GetOperators().Select(o => new PwaFilterData
                    {
                        Data01 = o.Name, Data02 = o.OperatorId.ToString(), Data03 = o.Locations.Count.ToString(),
                        Data04 = o.Locations.Sum(l => l.Devices.Count).ToString(), PwaOperator = o
                    });
                    break;
                case PwaFilterMode.LOCATION:
                    data = GetOperators().SelectMany(o => GetLocations(o).Select(l => new PwaFilterData
                    {
                        Data01 = l.Name, Data02 = o.Name, Data03 = l.LocationId.ToString(), Data04 = l.Devices.Count.ToString(),
                        PwaOperator = o, PwaLocation = l
                    }));
                    break;
                default:
                    data = GetOperators().SelectMany(o => GetLocations(o).SelectMany(l => l.Devices.Select(d => new PwaFilterData
                    {
                        Data01 = d.Name, Data02 = d.DeviceId.ToString(), Data03 = d.SerialNumber.ToString(), Data04 = d.GetVersion(),
                        Data05 = l.Name, Data06 = o.Name, Data07 = d.LocationStreet, Data08 = d.LocationPostalcode + " " + d.LocationCity,
                        Data09 = d.LocationCountry, Data10 = d.ConfigurationStatus.ToString(),
                        PwaOperator = o, PwaLocation = l, PwaDevice = d
                    })));
                    break;
            }
            return filterText.Length == 0 ? data.ToList() : data.Where(d => d.Contains(filterText)).ToList();
        }

        private IEnumerable<PwaOperator> GetOperators()
        {
            return pwaOperators.Where(o => FilterOperator == null || o == FilterOperator);
        }

        private IEnumerable<PwaLocation> GetLocations(PwaOperator pwaOperator)
        {
            return pwaOperator.Locations.Where(l => FilterLocation == null || l == FilterLocation);
        }

        private void SetHeaders(params string[] headers)
        {
            DataHeader01 = headers[0];
            DataHeader02 = headers[1];
            DataHeader03 = headers[2];
            DataHeader04 = headers[3];
            DataHeader05 = headers[4];
            DataHeader06 = headers[5];
            DataHeader07 = headers[6];
            DataHeader08 = headers[7];
            DataHeader09 = headers[8];
            DataHeader10 = headers[9];
        }
    }
}
