namespace Web2PDFLib.Tests
{
    using AcrobatWeb2PDF;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Web2PDFStubs;
    using Xunit;

    /// <summary>
    /// The status's events, through the project's event provider and sink helper, on a status of
    /// the stand-in server.
    /// </summary>
    public class StatusEventsTests
    {
        private const string FirstPage = "http://localhost/a.html";
        private const string NextPage = "http://localhost/b.html";

        private readonly List<string> calls = new List<string>();

        private static CStatus NewStatus()
        {
            // The status is made before any handler is added, so no handler sees the events of
            // this first append, and a later append of a new address reports DocUpdated rather
            // than NewDoc.
            return (CStatus) new Web2PDFServer().NewDocument(null, FirstPage);
        }

        [Fact]
        public void AppendRaisesStatesThenDoneToEveryHandlerAdded()
        {
            CStatus status = NewStatus();
            _IStatusEvents_SetStateEventHandler onState = state => this.calls.Add("SetState " + (Status_StateFlags) state);
            // The same delegate is added twice and runs twice for each event, so every expected
            // state below appears twice.
            status.add_SetState(onState);
            status.add_SetState(onState);
            status.add_OnDone(flags => this.calls.Add("OnDone " + flags));

            status.Append(null, NextPage);

            Assert.Equal(new[]
            {
                "SetState Status_State_BeginAppend", "SetState Status_State_BeginAppend",
                "SetState Status_State_Appending", "SetState Status_State_Appending",
                "SetState Status_State_CompleteAppend", "SetState Status_State_CompleteAppend",
                "OnDone " + (int) (StatusOnDoneFlags.StatusOnDoneFlags_PagesAdded | StatusOnDoneFlags.StatusOnDoneFlags_DocUpdated),
            }, this.calls);
        }

        [Fact]
        public void SaveRaisesEachOfItsStatesUnderItsOwnName()
        {
            CStatus status = NewStatus();
            status.add_SetState(state => this.calls.Add("SetState " + (Status_StateFlags) state));
            string path = Path.GetTempFileName();

            // Only SetState is subscribed, and the temp file can be written, so the three save
            // states are expected in order with no error.
            status.Save(null, path);

            File.Delete(path);
            Assert.Equal(new[] { "SetState Status_State_BeginSave", "SetState Status_State_Saving", "SetState Status_State_CompleteSave" }, this.calls);
        }

        [Fact]
        public void RequestAuthenticationAnswerDecidesWhetherThePageIsAdded()
        {
            const string page = "http://ann@localhost/c.html";
            CStatus status = NewStatus();
            List<object> errors = new List<object>();
            status.add_PushError(errors.Add);
            bool contained;

            // The address has the user name ann and no password, and no handler can answer yet, so
            // the password stays empty and the page is rejected with one error.
            status.Append(null, page);
            status.DoesDocContainURL(page, out contained);
            Assert.False(contained);
            Assert.IsType<UnauthorizedAccessException>(Assert.Single(errors));

            status.add_RequestAuthentication(delegate (string host, string realm, out string user, out string password)
            {
                // The realm is the address path, so this records "localhost" + "/c.html".
                this.calls.Add(host + realm);
                user = "ann";
                password = "secret";
            });
            status.Append(null, page);
            status.DoesDocContainURL(page, out contained);
            Assert.True(contained);
            Assert.Equal(new[] { "localhost/c.html" }, this.calls);
            Assert.Single(errors);
        }

        [Fact]
        public void RemovingAHandlerLeavesTheOthersAndAnUnknownOneChangesNothing()
        {
            CStatus status = NewStatus();
            _IStatusEvents_OnDoneEventHandler first = flags => this.calls.Add("first");
            _IStatusEvents_OnDoneEventHandler never = flags => this.calls.Add("never");
            // A handler that was never added is removed here, and the test expects that to change
            // nothing.
            status.remove_OnDone(never);
            status.add_OnDone(first);
            status.add_OnDone(flags => this.calls.Add("second"));

            status.remove_OnDone(first);
            status.remove_OnDone(never);
            // Cancel raises only OnDone, so this call reaches just the handlers that are still
            // added.
            status.Cancel(null);

            Assert.Equal(new[] { "second" }, this.calls);
        }

        [Fact]
        public void NoHandlerIsCalledAfterTheStatusIsDisposed()
        {
            Web2PDFStatus status = (Web2PDFStatus) NewStatus();
            status.add_SetState(state => this.calls.Add("state"));
            status.add_OnDone(flags => this.calls.Add("done"));

            // After Dispose, the following Append is expected to reach none of the handlers.
            status.Dispose();
            status.Append(null, NextPage);

            Assert.Empty(this.calls);
        }
    }
}
