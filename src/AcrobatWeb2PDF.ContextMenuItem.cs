/*
 * Describes one context-menu entry passed in an array to UpdateIEContextMenu; sequential layout
 * keeps the fields in their declared order.
 */
namespace AcrobatWeb2PDF
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("FA9ACED7-317A-4814-A6F9-8CB4EE50C7F9"), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ContextMenuItem
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string contextMenuItemName;
        [MarshalAs(UnmanagedType.BStr)]
        public string contextMenuItemResourceFile;
        public uint contextMenuItemContext;
    }
}
