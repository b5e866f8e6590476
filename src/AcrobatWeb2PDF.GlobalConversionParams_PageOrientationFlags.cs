/*
 * Portrait is 0, so an unset orientation value reads as Portrait.
 */
namespace AcrobatWeb2PDF
{
    public enum GlobalConversionParams_PageOrientationFlags
    {
        GlobalConversionParams_PageOrientation_Landscape = 1,
        GlobalConversionParams_PageOrientation_Portrait = 0
    }
}
