/*
 * Handler signature for SetState, receiving the integer stateId the source reports.
 */
namespace AcrobatWeb2PDF
{
    public delegate void _IStatusEvents_SetStateEventHandler(int stateId);
}
