namespace AcrobatWeb2PDF
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The status a caller holds: IStatus for its calls and _IStatusEvents_Event for its events.
    /// </summary>
    [ComImport, Guid("646A308B-6F2B-44B9-8604-36DB2AD3A3D5"), CoClass(typeof(CStatusClass))]
    public interface CStatus : IStatus, _IStatusEvents_Event
    {
    }
}
