// Empty namespace of the in-house library DbCrmrzlLib, named only by using directives
// (Model/Data/ProductImage.cs, Model/Data/CodeCapKey.cs); no member of it is used.
namespace DbCrmrzlLib
{
}
