namespace ObsaTra.View
{
}

namespace ObsaTra.AppComponents
{
}

namespace ObsaTra.EthernetCan
{
}

namespace ObsaTra.IndividualTech.Default
{
}

namespace ObsaTra.Model.Data.ModelData
{
}

namespace ObsaTra.Model.MessageEnumerations
{
}

namespace ObsaTra.Model.Settings
{
}

namespace ObsaTra.Model.UtilFormXX
{
}

namespace ObsaTra.Tabellen
{
}
