namespace AcrobatWeb2PDF
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// nFilterIndex sits between two BSTR fields, and Pack=4 keeps this layout.
    /// </summary>
    [Guid("26E60585-49BE-4387-9F20-8E443F655170"), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct SaveFileDialogExtraData
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string srcFilename;
        [MarshalAs(UnmanagedType.BStr)]
        public string initialDir;
        [MarshalAs(UnmanagedType.BStr)]
        public string title;
        [MarshalAs(UnmanagedType.BStr)]
        public string filter;
        public int nFilterIndex;
        [MarshalAs(UnmanagedType.BStr)]
        public string defExt;
    }
}
