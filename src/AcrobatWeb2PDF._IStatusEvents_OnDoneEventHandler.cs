/*
 * Handler signature for OnDone, receiving the integer stateId the source reports.
 */
namespace AcrobatWeb2PDF
{
    public delegate void _IStatusEvents_OnDoneEventHandler(int stateId);
}
