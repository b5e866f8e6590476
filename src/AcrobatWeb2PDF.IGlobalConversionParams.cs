/*
 * Declares the page-size and margin methods of the conversion-parameters object, paired so that
 * each setter has a getter with matching out parameters.
 */
namespace AcrobatWeb2PDF
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// No InterfaceType is given, so the interface is dual. Calls bind both by vtable order as
    /// declared and by DispIds 1 to 4, so neither may change.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("3D197414-2781-4AE0-9684-09AF58957F65")]
    public interface IGlobalConversionParams
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPageSize([In] float Width, [In] float Height);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void GetPageSize(out float Width, out float Height);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void SetMargins([In] float Left, [In] float Right, [In] float top, [In] float Bottom);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void GetMargins(out float Left, out float Right, out float top, out float Bottom);
    }
}
