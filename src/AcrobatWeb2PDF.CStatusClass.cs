/*
 * Gives managed code a COM status object whose methods are all extern and InternalCall, so the
 * runtime forwards each call to the native object, and a failing HRESULT arrives as an exception
 * because the methods return void. The IStatus methods take IDispatch client and document objects,
 * BSTR strings and out bool results. The add_ and remove_ pairs come from _IStatusEvents_Event,
 * whose ComEventInterface attribute makes the runtime route them to _IStatusEvents_EventProvider,
 * and that provider connects managed handlers to the object's _IStatusEvents source.
 */
namespace AcrobatWeb2PDF
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with ClassInterface None means new CStatusClass() creates the COM object
    /// registered under this Guid and exposes no class interface of its own. ComSourceInterfaces
    /// names _IStatusEvents, the same interface whose GUID the event provider's Init looks up.
    /// </summary>
    [Guid("AA824D96-8AA3-4A9B-BC89-AA661F345A0C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("AcrobatWeb2PDF._IStatusEvents\0\0"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class CStatusClass : IStatus, CStatus, _IStatusEvents_Event
    {
        /// <summary>
        /// Both objects cross as IDispatch pointers; AppendWithBase takes the same pair plus a BSTR
        /// baseURL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.IDispatch)] object pDocument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Cancel([In, MarshalAs(UnmanagedType.IDispatch)] object pClient);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.BStr)] string documentPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrintEx([In] uint parentHWND);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AppendWithBase([In, MarshalAs(UnmanagedType.IDispatch)] object pClient, [In, MarshalAs(UnmanagedType.IDispatch)] object pDocument, [In, MarshalAs(UnmanagedType.BStr)] string baseURL);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EmailDocument();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SendDocumentForReview();
        /// <summary>
        /// Answers through the out bool rather than a return value, as IsDocDirty does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoesDocContainURL([In, MarshalAs(UnmanagedType.BStr)] string url, out bool docDoesContainsURL);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsDocDirty(out bool docIsDirty);
        /// <summary>
        /// The struct goes by reference with [In], so it is marshalled to the native side as input;
        /// EmailPDFInfo fixes its field order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetEmailPDFInfo([In] ref EmailPDFInfo EmailPDFInfo);
        /// <summary>
        /// Each add_ call attaches one handler through the event provider, and the matching remove_
        /// call must pass an equal delegate to detach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_SetState(_IStatusEvents_SetStateEventHandler value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_SetState(_IStatusEvents_SetStateEventHandler value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_PushError(_IStatusEvents_PushErrorEventHandler value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_PushError(_IStatusEvents_PushErrorEventHandler value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_RequestAuthentication(_IStatusEvents_RequestAuthenticationEventHandler value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_RequestAuthentication(_IStatusEvents_RequestAuthenticationEventHandler value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnDone(_IStatusEvents_OnDoneEventHandler value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnDone(_IStatusEvents_OnDoneEventHandler value);
    }
}
