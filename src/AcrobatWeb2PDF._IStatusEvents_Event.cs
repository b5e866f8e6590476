/*
 * Gives managed code add_ and remove_ methods for the four _IStatusEvents events.
 * ComEventInterface tells the runtime to serve these calls on a COM object with
 * _IStatusEvents_EventProvider, which turns each add_ call into a connection-point subscription.
 */
namespace AcrobatWeb2PDF
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(_IStatusEvents), typeof(_IStatusEvents_EventProvider))]
    public interface _IStatusEvents_Event
    {
        void add_OnDone(_IStatusEvents_OnDoneEventHandler value);
        void remove_SetState(_IStatusEvents_SetStateEventHandler value);
        void add_SetState(_IStatusEvents_SetStateEventHandler value);
        void remove_PushError(_IStatusEvents_PushErrorEventHandler value);
        void remove_OnDone(_IStatusEvents_OnDoneEventHandler value);
        void add_RequestAuthentication(_IStatusEvents_RequestAuthenticationEventHandler value);
        void add_PushError(_IStatusEvents_PushErrorEventHandler value);
        void remove_RequestAuthentication(_IStatusEvents_RequestAuthenticationEventHandler value);
    }
}
