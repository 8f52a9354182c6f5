namespace ObsaTra.Model.BasicEnum
{
}

namespace ObsaTra.Model.Databases
{
}
