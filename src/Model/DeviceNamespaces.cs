namespace ObsaTra.View
{
}

namespace ObsaTra.AppComponents
{
}
