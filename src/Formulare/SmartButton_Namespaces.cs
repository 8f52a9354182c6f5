// Empty namespaces named only by using directives of Formulare/SmartButton/SscKeyButtonTools.cs;
// no member of them is used.
namespace ObsaTra.AppLog
{
}

namespace ObsaTra.Formulare.DrinkArticleCataloge
{
}

namespace ObsaTra.Model.ArticleTypes
{
}
