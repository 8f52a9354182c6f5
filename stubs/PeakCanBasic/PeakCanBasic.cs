// Stand-in for the namespace of the PEAK PCAN-Basic .NET API (PCANBasic.dll, Windows only).
// The code only names the namespace (using in Model/CanObjectIndex.cs); no PCAN call exists.
namespace Peak.Can.Basic
{
}
