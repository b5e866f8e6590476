/*
 * Receives _IStatusEvents calls from the COM source and forwards each one to the matching delegate
 * field, doing nothing when that field is null. The event provider creates one helper per
 * subscribed handler and fills exactly one delegate field plus m_dwCookie. So whichever event the
 * source raises on a helper, only the helper's own kind of handler runs.
 */
namespace AcrobatWeb2PDF
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterface None exposes only _IStatusEvents to COM, and the internal constructor limits
    /// creation to this assembly.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IStatusEvents_SinkHelper : _IStatusEvents
    {
        public _IStatusEvents_SetStateEventHandler m_SetStateDelegate;
        public _IStatusEvents_PushErrorEventHandler m_PushErrorDelegate;
        public _IStatusEvents_RequestAuthenticationEventHandler m_RequestAuthenticationDelegate;
        public _IStatusEvents_OnDoneEventHandler m_OnDoneDelegate;
        /// <summary>
        /// Holds the cookie returned by Advise, which is needed to unadvise this helper; it stays 0
        /// until Advise returns.
        /// </summary>
        public int m_dwCookie;

        public void SetState(int stateId)
        {
            if (this.m_SetStateDelegate != null)
            {
                this.m_SetStateDelegate(stateId);
            }
        }

        public void PushError(object pError)
        {
            if (this.m_PushErrorDelegate != null)
            {
                this.m_PushErrorDelegate(pError);
            }
        }

        /// <summary>
        /// The source's ref strings become out arguments of the delegate, which must set both. With
        /// no handler, they keep the values the source passed in.
        /// </summary>
        public void RequestAuthentication(string bstrHost, string bstrRealm, ref string pbstrUserName, ref string pbstrPassword)
        {
            if (this.m_RequestAuthenticationDelegate != null)
            {
                this.m_RequestAuthenticationDelegate(bstrHost, bstrRealm, out pbstrUserName, out pbstrPassword);
            }
        }

        public void OnDone(int stateId)
        {
            if (this.m_OnDoneDelegate != null)
            {
                this.m_OnDoneDelegate(stateId);
            }
        }

        internal _IStatusEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SetStateDelegate = null;
            this.m_PushErrorDelegate = null;
            this.m_RequestAuthenticationDelegate = null;
            this.m_OnDoneDelegate = null;
        }
    }
}
