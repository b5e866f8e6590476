namespace AcrobatWeb2PDF
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The conversion parameters that CWeb2PDF.GetGlobalConversionParams hands out.
    /// </summary>
    [ComImport, Guid("3D197414-2781-4AE0-9684-09AF58957F65"), CoClass(typeof(GlobalConversionParamsClass))]
    public interface GlobalConversionParams : IGlobalConversionParams
    {
    }
}
