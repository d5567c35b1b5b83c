/*
 * Lists the leading-zero handling choices; None comes first, so it is the default value zero.
 */
namespace Valdafen.Utilities.Enums
{
    public enum HouseNumberConversionType
    {
        None,
        RemoveLeadingZeros,
        AddLeadingZeros
    }
}
