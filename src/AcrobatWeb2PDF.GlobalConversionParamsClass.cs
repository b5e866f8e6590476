/*
 * Lets managed code create the conversion-parameters COM object with new and call its two setter
 * and getter pairs, page size and margins, through IGlobalConversionParams. Each getter returns
 * its floats through out parameters.
 */
namespace AcrobatWeb2PDF
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("512B93DF-7183-4D13-A72F-65E2409E34FF"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class GlobalConversionParamsClass : IGlobalConversionParams, GlobalConversionParams
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPageSize([In] float Width, [In] float Height);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPageSize(out float Width, out float Height);
        /// <summary>
        /// Margins go in the order Left, Right, top, Bottom, not clockwise, and GetMargins returns
        /// them in that same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void SetMargins([In] float Left, [In] float Right, [In] float top, [In] float Bottom);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void GetMargins(out float Left, out float Right, out float top, out float Bottom);
    }
}
