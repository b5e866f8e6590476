/*
 * Carries thirteen string fields, each marshalled as a BSTR, which IStatus.SetEmailPDFInfo hands
 * to the native status object by reference.
 */
namespace AcrobatWeb2PDF
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sequential layout sends the fields in their declared order, so reordering, inserting or
    /// removing one shifts every later field on the native side. A null string field goes across as
    /// a null BSTR.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), Guid("2311D6EE-0508-4CB1-90CF-5F31596A22A3")]
    public struct EmailPDFInfo
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrCreator;
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrAuthor;
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrTitle;
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrSubject;
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrFrom;
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrSubj;
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrDate;
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrFldr;
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrTo;
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrCC;
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrSentBy;
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrRepTo;
        [MarshalAs(UnmanagedType.BStr)]
        public string bstrAtch;
    }
}
