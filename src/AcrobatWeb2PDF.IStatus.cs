/*
 * Declares the status object's document operations, which take IDispatch client and document
 * objects, BSTR paths and URLs, and out bool queries. SetEmailPDFInfo passes an EmailPDFInfo by
 * reference. CStatusClass implements each of these as an extern forwarding call.
 */
namespace AcrobatWeb2PDF
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceIsIUnknown makes calls bind only by vtable slot in declaration order, with no
    /// DispIds, so members must not be reordered, inserted or removed.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("646A308B-6F2B-44B9-8604-36DB2AD3A3D5")]
    public interface IStatus
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Append([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.IDispatch)] object pDocument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel([In, MarshalAs(UnmanagedType.IDispatch)] object pClient);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.BStr)] string documentPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PrintEx([In] uint parentHWND);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AppendWithBase([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.IDispatch)] object pDocument, [In, MarshalAs(UnmanagedType.BStr)] string baseURL);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EmailDocument();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendDocumentForReview();
        /// <summary>
        /// Both queries return their answer through an out bool, and any failure arrives as an
        /// exception instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DoesDocContainURL([In, MarshalAs(UnmanagedType.BStr)] string url, out bool docDoesContainsURL);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsDocDirty(out bool docIsDirty);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetEmailPDFInfo([In] ref EmailPDFInfo EmailPDFInfo);
    }
}
