// Empty namespaces named only by using directives of the key editor parts
// (Formulare/Stammdaten/ProductKey/*, Formulare/UcKeyCodes.cs); no member of them is used.
namespace ObsaTra.Tools
{
}

namespace ObsaTra.Database
{
}

namespace ObsaTra.Language
{
}

namespace ObsaTra.Fonts
{
}

namespace ObsaTra.Controller
{
}

namespace ObsaTra.Controls
{
}

namespace ObsaTra.Model.Datacontainer
{
}

namespace ObsaTra.Model.Reservoirs
{
}

namespace ObsaTra.Model.Desktop
{
}

namespace ObsaTra.Model.Base
{
}

namespace ObsaTra.Formulare.StammDaten
{
}

namespace ObsaTra.Formulare.Stammdaten.DB
{
}

namespace ObsaTra.Formulare.Stammdaten.KeyTypes.MuxKeys
{
}

namespace SmartBase
{
}
