// Empty namespaces named only by using directives of Formulare/UcArticleTable.cs
// (ObsaTra.Extensions, ObsaTra.Klassen, ObsaTra.Model.Cn.Data); no member of them is used.
namespace ObsaTra.Extensions
{
}

namespace ObsaTra.Klassen
{
}

namespace ObsaTra.Model.Cn.Data
{
}
