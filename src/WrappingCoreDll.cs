using System;
using System.Runtime.InteropServices;

namespace alnolio
{
    /// <summary>
    /// Funzioni di coredll.dll usate dal programma: eventi con nome, attese, tasti e suoni
    /// </summary>
    class WrappingCoreDll
    {
        /// <summary>
        /// PlaySound flag: the sound is the name of a file
        /// </summary>
        public const int SND_FILENAME = 0x00020000;

        private WrappingCoreDll()
        {
        }

        [DllImport("coredll.dll")]
        public static extern IntPtr CreateEvent(int lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);

        [DllImport("coredll.dll")]
        public static extern uint WaitForMultipleObjects(uint nCount, IntPtr[] lpHandles, bool fWaitAll, uint dwMilliseconds);

        [DllImport("coredll.dll")]
        public static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);

        [DllImport("coredll.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        [DllImport("coredll.dll")]
        public static extern bool PlaySound(string szSound, IntPtr hMod, int fdwSound);
    }
}
