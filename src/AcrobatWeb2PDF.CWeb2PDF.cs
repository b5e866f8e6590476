namespace AcrobatWeb2PDF
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The converter a caller creates with new CWeb2PDF(); the COM runtime makes a CWeb2PDFClass.
    /// </summary>
    [ComImport, Guid("0B7CDF29-6C7C-49EA-A96E-E56B35014661"), CoClass(typeof(CWeb2PDFClass))]
    public interface CWeb2PDF : IWeb2PDF
    {
    }
}
