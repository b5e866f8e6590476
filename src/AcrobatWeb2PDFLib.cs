/*
 * Declares COM interop types for a document-conversion server. IWeb2PDF is a dual interface that
 * creates or loads documents for a client IDispatch object, and it can show a save dialog that
 * takes and returns SaveFileDialogExtraData. _IStatusEvents is a dispatch-only callback interface
 * whose SetState and OnDone receive plain ints that map onto StatusState and StatusOnDoneFlags.
 */
namespace AcrobatWeb2PDF
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The layout must match the unmanaged struct. The four 2-byte shorts fill offsets 0 through 7,
    /// so the first BSTR pointer starts at offset 8, and Pack=4 caps field alignment at 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("10A01E8B-D3CF-4F82-93C4-B0FB47AAE3A9")]
    public struct SaveFileDialogExtraData
    {
        /// <summary>
        /// The short fields marshal as 2-byte integers, unlike bool, so each keeps its 2-byte slot.
        /// </summary>
        public short hasSelection;

        public short shouldCaptureSelection;

        public short allowOpenInAcrobat;

        public short shouldOpenInAcrobat;

        /// <summary>
        /// Each string is marshaled as a newly allocated BSTR, and a null string goes across as a
        /// null pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string directory;

        [MarshalAs(UnmanagedType.BStr)]
        public string filters;

        [MarshalAs(UnmanagedType.BStr)]
        public string path;

        [MarshalAs(UnmanagedType.BStr)]
        public string extension;

        [MarshalAs(UnmanagedType.BStr)]
        public string dialogTitle;

        [MarshalAs(UnmanagedType.BStr)]
        public string fileTitle;
    }

    /// <summary>
    /// GetVersion returns a plain int that can be compared with these values.
    /// </summary>
    public enum IWeb2PDFVersion
    {
        IWeb2PDFVersion_Initial = 0,
        IWeb2PDFVersion_Version1 = 1,
    }

    [Guid("0B7CDF29-6C7C-49EA-A96E-E56B35014661")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IWeb2PDF
    {
        /// <summary>
        /// For this ComImport interface, vtable slots follow declaration order, so reordering
        /// members breaks early-bound calls even though the DispIds stay the same.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object NewDocument([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.IDispatch)] object pDocument);
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object LoadDocument([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.BStr)] string documentPath);
        
        [DispId(3)]
        int GetVersion();
        
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object NewDocumentWithBase([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.IDispatch)] object pDocument, [In, MarshalAs(UnmanagedType.BStr)] string basePath);
        
        /// <summary>
        /// The IDispatch object returned here has the same type as the pGlobalParams argument of
        /// NewDocumentWithBaseAndParams.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetGlobalConversionParams();
        
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object NewDocumentWithBaseAndParams([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.IDispatch)] object pDocument, [In, MarshalAs(UnmanagedType.BStr)] string basePath, [In, MarshalAs(UnmanagedType.IDispatch)] object pGlobalParams);
        
        /// <summary>
        /// The struct is passed in by reference and a new copy comes back as the return value.
        /// </summary>
        [DispId(7)]
        SaveFileDialogExtraData ShowSaveFileDialog([In] ref SaveFileDialogExtraData inputExtraData);

        [DispId(8)]
        bool CreateFileIfRequired([In, MarshalAs(UnmanagedType.BStr)] string filePath);
        
        /// <summary>
        /// SizeParamIndex=1 points the marshaler at numItemsToAdd, the count of items in the array.
        /// </summary>
        [DispId(9)]
        void UpdateIEContextMenu([In, MarshalAs(UnmanagedType.BStr)] string moduleFullPath, [In] int numItemsToAdd, [In, MarshalAs(UnmanagedType.LPArray, SizeConst=8, SizeParamIndex=1)] ContextMenuItem[] contextMenuItemsToAdd);
    }

    /// <summary>
    /// The values are bits that combine, so 2 | 32 = 34 means NewDoc with Warnings. Check for
    /// Uninitialized (65535) first, because 65535 &amp; 8 is nonzero and would otherwise read as
    /// Aborted.
    /// </summary>
    public enum StatusOnDoneFlags
    {
        StatusOnDoneFlags_Uninitialized = 65535,
        StatusOnDoneFlags_Unset = 0,
        StatusOnDoneFlags_PagesAdded = 1,
        StatusOnDoneFlags_NewDoc = 2,
        StatusOnDoneFlags_DocUpdated = 4,
        StatusOnDoneFlags_Aborted = 8,
        StatusOnDoneFlags_Error = 16,
        StatusOnDoneFlags_Warnings = 32,
        StatusOnDoneFlags_NoNewURLs = 64,
        StatusOnDoneFlags_PrintOnly = 128,
    }

    public enum StatusState
    {
        StatusState_Uninitialized = -1,
        StatusState_Unsaved = 0,
        StatusState_Loaded = 1,
        StatusState_Cancelled = 2,
        StatusState_Downloading = 3,
        StatusState_Converting = 4,
        StatusState_Saved = 5,
    }

    /// <summary>
    /// Calls arrive through IDispatch::Invoke, so the DispId values, not member order, select the
    /// method.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("0C1FDE20-543B-4A36-9ED4-0988D0DD8236")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _IStatusEvents
    {
        [DispId(1)]
        void SetState([In] int state);

        [DispId(2)]
        void PushError([In, MarshalAs(UnmanagedType.IUnknown)] object pErrorInfo);

        /// <summary>
        /// Username and password are in/out BSTRs, so the handler can replace them and the new
        /// strings are marshaled back.
        /// </summary>
        [DispId(3)]
        void RequestAuthentication([In, MarshalAs(UnmanagedType.BStr)] string server, [In, MarshalAs(UnmanagedType.BStr)] string realm, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pUsername, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pPassword);
        
        [DispId(4)]
        void OnDone([In] int doneFlags);
    }

    /// <summary>
    /// These values mirror the DispId attributes on _IStatusEvents and must stay in sync with them.
    /// </summary>
    public enum _IStatusEvents_DispIds
    {
        DISPID_IStatusEvents_SetState = 1,
        DISPID_IStatusEvents_PushError = 2,
        DISPID_IStatusEvents_RequestAuthentication = 3,
        DISPID_IStatusEvents_OnDone = 4,
    }
}
