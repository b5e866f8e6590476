/*
 * Forwards calls to a native COM object. NewDocument, LoadDocument, NewDocumentWithBase and
 * NewDocumentWithBaseAndParams take an IDispatch client with a document or a BSTR path, and return
 * the result as a plain IUnknown reference that the caller must cast. Every member carries a
 * DispId from 1 to 9, so it can also be reached through dispatch calls.
 */
namespace AcrobatWeb2PDF
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// new CWeb2PDFClass() creates the COM object registered under this Guid; unlike CStatusClass,
    /// it declares no event source.
    /// </summary>
    [Guid("269E5C30-A297-4173-A1A2-FA0E5EBCE523"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class CWeb2PDFClass : IWeb2PDF, CWeb2PDF
    {
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern object NewDocument([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.IDispatch)] object pDocument);
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern object LoadDocument([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.BStr)] string documentPath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int GetVersion();
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern object NewDocumentWithBase([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.IDispatch)] object pDocument, [In, MarshalAs(UnmanagedType.BStr)] string basePath);
        /// <summary>
        /// Returns an IDispatch object. NewDocumentWithBaseAndParams also takes pGlobalParams as
        /// IDispatch, so this object can be passed straight through.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern object GetGlobalConversionParams();
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern object NewDocumentWithBaseAndParams([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.IDispatch)] object pDocument, [In, MarshalAs(UnmanagedType.BStr)] string basePath, [In, MarshalAs(UnmanagedType.IDispatch)] object pGlobalParams);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SaveFileDialogExtraData ShowSaveFileDialog([In] ref SaveFileDialogExtraData inputExtraData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern bool CreateFileIfRequired([In, MarshalAs(UnmanagedType.BStr)] string filePath);
        /// <summary>
        /// SizeParamIndex=1 names numItemsToAdd as the element count of contextMenuItemsToAdd
        /// (parameters count from zero), next to a fixed SizeConst of 8. Keep numItemsToAdd equal
        /// to the number of items actually supplied.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateIEContextMenu([In, MarshalAs(UnmanagedType.BStr)] string moduleFullPath, [In] int numItemsToAdd, [In, MarshalAs(UnmanagedType.LPArray, SizeConst=8, SizeParamIndex=1)] ContextMenuItem[] contextMenuItemsToAdd);
    }
}
