namespace Web2PDFExample
{
    using AcrobatWeb2PDF;
    using System;
    using System.Collections.Generic;
    using Web2PDFStubs;

    /// <summary>
    /// Usage: OUT PAGE [PAGE...]. Makes a document of the pages and saves it to OUT, printing the
    /// status's events as they come.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: OUT PAGE [PAGE...]");
                return 2;
            }
            // A Windows caller writes new CWeb2PDF() and the COM runtime starts the server; on this
            // machine the stand-in takes the server's place.
            CWeb2PDF converter = new Web2PDFServer();
            Console.WriteLine("Version: " + (IWeb2PDFVersion) converter.GetVersion());

            IGlobalConversionParams conversionParams = (IGlobalConversionParams) converter.GetGlobalConversionParams();
            conversionParams.SetPageSize(612f, 792f);
            conversionParams.SetMargins(36f, 36f, 72f, 72f);
            float width, height, left, right, top, bottom;
            conversionParams.GetPageSize(out width, out height);
            conversionParams.GetMargins(out left, out right, out top, out bottom);
            Console.WriteLine("Page size: {0} x {1}; margins left {2}, right {3}, top {4}, bottom {5}", width, height, left, right, top, bottom);

            CStatus status = (CStatus) converter.NewDocumentWithBaseAndParams(null, args[1], null, conversionParams);
            status.add_SetState(state => Console.WriteLine("SetState: 0x{0:X} {1}", state, (Status_StateFlags) state));
            status.add_PushError(error => Console.WriteLine("PushError: " + ((Exception) error).Message));
            status.add_RequestAuthentication(delegate (string host, string realm, out string user, out string password)
            {
                // The server keeps the user name that the address holds; only the password is asked.
                Console.Write("Password for {0}{1}: ", host, realm);
                user = null;
                password = Console.ReadLine();
            });
            status.add_OnDone(flags => Console.WriteLine("OnDone: " + DoneFlags(flags)));

            for (int i = 2; i < args.Length; i++)
            {
                status.Append(null, args[i]);
            }
            for (int i = 1; i < args.Length; i++)
            {
                bool contained;
                status.DoesDocContainURL(args[i], out contained);
                Console.WriteLine("DoesDocContainURL {0}: {1}", args[i], contained);
            }
            bool dirty;
            status.IsDocDirty(out dirty);
            Console.WriteLine("IsDocDirty: " + dirty);
            status.Save(null, args[0]);
            return 0;
        }

        /// <summary>
        /// The names of the StatusOnDoneFlags bits set in flags, joined with '|'.
        /// </summary>
        private static string DoneFlags(int flags)
        {
            List<string> names = new List<string>();
            foreach (StatusOnDoneFlags flag in Enum.GetValues<StatusOnDoneFlags>())
            {
                if (flag != StatusOnDoneFlags.StatusOnDoneFlags_Uninitialized && flag != 0 && (flags & (int) flag) == (int) flag)
                {
                    names.Add(flag.ToString());
                }
            }
            return names.Count == 0 ? ((StatusOnDoneFlags) flags).ToString() : string.Join("|", names);
        }
    }
}
