using System;
using System.Windows.Forms;
using alnolio.Properties;

namespace alnolio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
			// Runs the message loop on the shared instance; the application ends when that form
			// closes.
			Application.Run(CryptoPhoneInterface.Instance);
        }
    }
}
