/*
 * Bridges the managed events of a COM status object to its _IStatusEvents connection point. Each
 * add_ call locks the provider, finds the connection point on first use, creates a
 * _IStatusEvents_SinkHelper holding the handler, advises it and keeps it in one list shared by all
 * four event kinds. Each remove_ call finds the first helper holding an equal handler of its kind
 * and unadvises it; if that helper was the only one in the list, it also releases the connection
 * point, so a later add_ starts over. Finalize and Dispose unadvise whatever remains.
 */
namespace AcrobatWeb2PDF
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _IStatusEvents_EventProvider : _IStatusEvents_Event, IDisposable
    {
        /// <summary>
        /// The COM object whose event source this is. It is kept for the provider's lifetime so
        /// that Init can look the connection point up again after it has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the sink helpers for all four event kinds in one list. It is null until the first
        /// add_ and again after the last remove_, and its count decides when the connection point
        /// is released.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add_ and after the last remove_; the add_ methods test it to
        /// decide whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for _IStatusEvents by its interface GUID and starts an
        /// empty helper list. Callers hold the lock and call it only when m_ConnectionPoint is
        /// null. If FindConnectionPoint fails, the exception leaves through the caller before
        /// either field is set.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid riid = typeof(_IStatusEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one SetState handler with its own sink and cookie. Adding the same delegate
        /// twice makes two connections, and each needs its own remove_SetState.
        /// </summary>
        public void add_SetState(_IStatusEvents_SetStateEventHandler value)
        {
            // Locking the provider itself keeps adds, removes and Finalize from interleaving on
            // the shared list and connection point.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IStatusEvents_SinkHelper helper = new _IStatusEvents_SinkHelper();
                int pdwCookie = 0;
                // The helper joins the list only after Advise returns its cookie, so a failed
                // Advise leaves nothing to unadvise later.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_SetStateDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches the first subscribed SetState handler equal to value, comparing with
        /// Delegate.Equals. An unknown delegate, or a call before any add_, changes nothing.
        /// </summary>
        public void remove_SetState(_IStatusEvents_SetStateEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is the list size before removal and covers helpers of every event
                    // kind, not only SetState ones.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _IStatusEvents_SinkHelper helper = (_IStatusEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Helpers made by the other add_ methods have a null
                            // m_SetStateDelegate and are skipped.
                            if ((helper.m_SetStateDelegate != null) && helper.m_SetStateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // A count above 1 means other helpers remain, so the connection
                                // point stays. Example: with one SetState and one OnDone handler,
                                // count is 2 and nothing is released; removing the OnDone handler
                                // afterwards sees a count of 1.
                                if (count > 1)
                                {
                                    break;
                                }
                                // The last sink is gone, so the connection point is released and
                                // both fields are reset, which makes the next add_ run Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // The loop stops after the first match, so one call removes at most
                            // one helper.
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Takes the same steps as add_SetState but stores the handler in m_PushErrorDelegate.
        /// </summary>
        public void add_PushError(_IStatusEvents_PushErrorEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IStatusEvents_SinkHelper helper = new _IStatusEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_PushErrorDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only helpers whose m_PushErrorDelegate equals value, then unadvises the match
        /// and, if the list held just that helper, releases the connection point.
        /// </summary>
        public void remove_PushError(_IStatusEvents_PushErrorEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _IStatusEvents_SinkHelper helper = (_IStatusEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_PushErrorDelegate != null) && helper.m_PushErrorDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a credentials handler with its own sink, following the same lock, lazy Init
        /// and Advise steps.
        /// </summary>
        public void add_RequestAuthentication(_IStatusEvents_RequestAuthenticationEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IStatusEvents_SinkHelper helper = new _IStatusEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_RequestAuthenticationDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose m_RequestAuthenticationDelegate equals value; the same
        /// count rule decides whether the connection point is released.
        /// </summary>
        public void remove_RequestAuthentication(_IStatusEvents_RequestAuthenticationEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _IStatusEvents_SinkHelper helper = (_IStatusEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_RequestAuthenticationDelegate != null) && helper.m_RequestAuthenticationDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// OnDone and SetState handlers share one delegate shape but are stored in different helper
        /// fields.
        /// </summary>
        public void add_OnDone(_IStatusEvents_OnDoneEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IStatusEvents_SinkHelper helper = new _IStatusEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnDoneDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A handler added through add_SetState is never matched here, because its helper's
        /// m_OnDoneDelegate is null.
        /// </summary>
        public void remove_OnDone(_IStatusEvents_OnDoneEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _IStatusEvents_SinkHelper helper = (_IStatusEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnDoneDelegate != null) && helper.m_OnDoneDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Casts the untyped COM object to IConnectionPointContainer, so an object without
        /// connection points fails here with an InvalidCastException. No connection is made until
        /// the first add_ call.
        /// </summary>
        public _IStatusEvents_EventProvider(object ConnectionPointContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)ConnectionPointContainer;
        }

        /// <summary>
        /// Unadvises every sink still held and releases the connection point; being cleanup, it
        /// lets no exception out.
        /// </summary>
        public void Finalize()
        {
            Monitor.Enter(this);
            try
            {
                // With no connection point there are no advised sinks, because Init sets both
                // fields together and the last remove_ clears both together.
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _IStatusEvents_SinkHelper helper = (_IStatusEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Unadvise uses the cookie each helper received from Advise in its
                            // add_ method.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                    // Only the connection point is released here; the container reference taken by
                    // the constructor is kept.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the same cleanup as Finalize, then asks the runtime not to finalize this object
        /// later, since its sinks are already unadvised.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
