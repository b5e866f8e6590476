/*
 * Handler signature for PushError, receiving the error as an untyped object.
 */
namespace AcrobatWeb2PDF
{
    public delegate void _IStatusEvents_PushErrorEventHandler(object pError);
}
