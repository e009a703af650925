// Stand-in for the phone's Microsoft.WindowsMobile.Status and Microsoft.WindowsMobile.PocketOutlook
// (the device's system state and contacts), with only the members alnolio calls, so that its own
// code can run under Mono on Linux. Not part of the program.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class Contact
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}

namespace Microsoft.WindowsMobile.Status
{
    using Microsoft.WindowsMobile.PocketOutlook;

    public static class SystemState
    {
        [DllImport("libinterfacedll.so", CharSet = CharSet.Unicode)]
        private static extern int getLastCallerIDArrayUN([Out] char[] numberArrayOut);

        /// <summary>
        /// The contact whose number is ringing (from the engine stand-in), looked up in the
        /// contacts file named by ALNOLIO_CONTACTS ("number;first name;last name" a line);
        /// null for an unknown number.
        /// </summary>
        public static Contact PhoneIncomingCallerContact
        {
            get
            {
                string file = Environment.GetEnvironmentVariable("ALNOLIO_CONTACTS");
                if (String.IsNullOrEmpty(file) || !File.Exists(file)) return null;

                char[] buffer = new char[255];
                string number = new string(buffer, 0, getLastCallerIDArrayUN(buffer));
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] fields = line.Split(';');
                    if (fields.Length == 3 && fields[0].Trim() == number)
                        return new Contact { FirstName = fields[1].Trim(), LastName = fields[2].Trim() };
                }
                return null;
            }
        }
    }
}
