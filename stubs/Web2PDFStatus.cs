// Stands in for the Web2PDF COM server on a machine without COM: it renders nothing, and a
// document's pages are the web addresses it was given. It also takes the COM runtime's part of
// creating the event provider for a caller that subscribes to the status's events.
namespace Web2PDFStubs
{
    using AcrobatWeb2PDF;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// One document's status: its pages, its dirty flag and the sinks advised on its single
    /// connection point, for _IStatusEvents.
    /// </summary>
    public class Web2PDFStatus : CStatus, IConnectionPointContainer, IConnectionPoint, IDisposable
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int) 0x80040200);

        private readonly List<string> pages = new List<string>();
        private readonly SortedList<int, _IStatusEvents> sinks = new SortedList<int, _IStatusEvents>();
        private int lastCookie;
        private bool dirty;
        private EmailPDFInfo emailInfo;
        private _IStatusEvents_Event provider;

        internal Web2PDFStatus(params string[] pages)
        {
            this.pages.AddRange(pages);
        }

        /// <summary>
        /// What EmailDocument and SendDocumentForReview would have sent: the kind, the recipient,
        /// the subject and the page count, tab-separated, one line each.
        /// </summary>
        public List<string> Outbox { get; } = new List<string>();

        /// <summary>
        /// Made on first use the way the runtime makes it: the provider type named by the
        /// ComEventInterface attribute, with this status as its connection point container.
        /// </summary>
        private _IStatusEvents_Event Events
        {
            get
            {
                if (this.provider == null)
                {
                    Type providerType = typeof(_IStatusEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
                    this.provider = (_IStatusEvents_Event) Activator.CreateInstance(providerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
                }
                return this.provider;
            }
        }

        public void add_SetState(_IStatusEvents_SetStateEventHandler value) { this.Events.add_SetState(value); }
        public void remove_SetState(_IStatusEvents_SetStateEventHandler value) { this.Events.remove_SetState(value); }
        public void add_PushError(_IStatusEvents_PushErrorEventHandler value) { this.Events.add_PushError(value); }
        public void remove_PushError(_IStatusEvents_PushErrorEventHandler value) { this.Events.remove_PushError(value); }
        public void add_RequestAuthentication(_IStatusEvents_RequestAuthenticationEventHandler value) { this.Events.add_RequestAuthentication(value); }
        public void remove_RequestAuthentication(_IStatusEvents_RequestAuthenticationEventHandler value) { this.Events.remove_RequestAuthentication(value); }
        public void add_OnDone(_IStatusEvents_OnDoneEventHandler value) { this.Events.add_OnDone(value); }
        public void remove_OnDone(_IStatusEvents_OnDoneEventHandler value) { this.Events.remove_OnDone(value); }

        /// <summary>
        /// Disposes the provider, as the runtime does when a COM object's wrapper is released.
        /// </summary>
        public void Dispose()
        {
            if (this.provider != null)
            {
                ((IDisposable) this.provider).Dispose();
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IStatusEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.lastCookie;
            this.sinks.Add(pdwCookie, (_IStatusEvents) pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            this.sinks.Remove(dwCookie);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

        public void Append(object pClient, object pDocument)
        {
            this.AppendWithBase(pClient, pDocument, null);
        }

        /// <summary>
        /// The address is pDocument.ToString(), resolved against baseURL when one is given. An
        /// address with a user name and no password is added only once a sink answers with one.
        /// </summary>
        public void AppendWithBase(object pClient, object pDocument, string baseURL)
        {
            string address = string.IsNullOrEmpty(baseURL) ? pDocument.ToString() : new Uri(new Uri(baseURL), pDocument.ToString()).AbsoluteUri;
            Uri uri;
            if (Uri.TryCreate(address, UriKind.Absolute, out uri) && uri.UserInfo.Length > 0)
            {
                string[] userInfo = uri.UserInfo.Split(':', 2);
                string user = userInfo[0];
                string password = userInfo.Length > 1 ? userInfo[1] : null;
                if (string.IsNullOrEmpty(password))
                {
                    this.Raise(sink => sink.RequestAuthentication(uri.Host, uri.AbsolutePath, ref user, ref password));
                }
                if (string.IsNullOrEmpty(password))
                {
                    this.Raise(sink => sink.PushError(new UnauthorizedAccessException("No password for " + address)));
                    this.Done(StatusOnDoneFlags.StatusOnDoneFlags_Error);
                    return;
                }
            }
            this.SetState(Status_StateFlags.Status_State_BeginAppend);
            this.SetState(Status_StateFlags.Status_State_Appending);
            StatusOnDoneFlags done = StatusOnDoneFlags.StatusOnDoneFlags_NoNewURLs;
            if (!this.pages.Contains(address))
            {
                done = StatusOnDoneFlags.StatusOnDoneFlags_PagesAdded | (this.pages.Count == 0 ? StatusOnDoneFlags.StatusOnDoneFlags_NewDoc : StatusOnDoneFlags.StatusOnDoneFlags_DocUpdated);
                this.pages.Add(address);
                this.dirty = true;
            }
            this.SetState(Status_StateFlags.Status_State_CompleteAppend);
            this.Done(done);
        }

        public void Cancel(object pClient)
        {
            this.Done(StatusOnDoneFlags.StatusOnDoneFlags_Aborted);
        }

        /// <summary>
        /// Writes the pages, one address a line.
        /// </summary>
        public void Save(object pClient, string documentPath)
        {
            this.SetState(Status_StateFlags.Status_State_BeginSave);
            this.SetState(Status_StateFlags.Status_State_Saving);
            try
            {
                File.WriteAllLines(documentPath, this.pages);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                this.Raise(sink => sink.PushError(e));
                this.Done(StatusOnDoneFlags.StatusOnDoneFlags_Error);
                return;
            }
            this.dirty = false;
            this.SetState(Status_StateFlags.Status_State_CompleteSave);
            this.Done(StatusOnDoneFlags.StatusOnDoneFlags_Unset);
        }

        /// <summary>
        /// No printer here.
        /// </summary>
        public void PrintEx(uint parentHWND)
        {
            this.Done(StatusOnDoneFlags.StatusOnDoneFlags_PrintOnly);
        }

        public void EmailDocument()
        {
            this.Send("Email");
        }

        public void SendDocumentForReview()
        {
            this.Send("Review");
        }

        public void DoesDocContainURL(string url, out bool docDoesContainsURL)
        {
            docDoesContainsURL = this.pages.Contains(url);
        }

        public void IsDocDirty(out bool docIsDirty)
        {
            docIsDirty = this.dirty;
        }

        public void SetEmailPDFInfo(ref EmailPDFInfo EmailPDFInfo)
        {
            this.emailInfo = EmailPDFInfo;
        }

        /// <summary>
        /// Nothing is sent here: the message goes to the outbox.
        /// </summary>
        private void Send(string kind)
        {
            if (string.IsNullOrEmpty(this.emailInfo.bstrTo))
            {
                this.Raise(sink => sink.PushError(new InvalidOperationException("No recipient set")));
                this.Done(StatusOnDoneFlags.StatusOnDoneFlags_Error);
                return;
            }
            this.Outbox.Add(string.Join("\t", kind, this.emailInfo.bstrTo, this.emailInfo.bstrSubj, this.pages.Count));
        }

        private void SetState(Status_StateFlags state)
        {
            this.Raise(sink => sink.SetState((int) state));
        }

        private void Done(StatusOnDoneFlags flags)
        {
            this.Raise(sink => sink.OnDone((int) flags));
        }

        /// <summary>
        /// Calls each sink held, in the order advised.
        /// </summary>
        private void Raise(Action<_IStatusEvents> call)
        {
            foreach (_IStatusEvents sink in this.sinks.Values.ToArray())
            {
                call(sink);
            }
        }
    }
}
