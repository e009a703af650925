/*
 * Installs a low-level keyboard hook through coredll.dll, the Windows CE core library, and turns
 * F3 and F4 presses into call and hang-up actions. The constructor checks that the library loads,
 * then Start registers HookProcedure with the system. Every keyboard message then arrives in
 * HookProcedure, is copied into HookEventArgs and KeyBoardInfo, and is passed to OnHookEvent,
 * which raises HookEvent and acts on the two keys. F3 and F4 are swallowed, and all other keys go
 * on along the hook chain.
 */
using System;
using System.Runtime.InteropServices;

namespace alnolio
{
    class KeyHook
    {
        private const int WH_KEYBOARD_LL = 20;

        /// <summary>
        /// Sequential layout lets Marshal.PtrToStructure copy the native record at lParam field by
        /// field, so the field order and sizes must match the native structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct KBDLLHOOKSTRUCT
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        public delegate void HookEventHandler();
        /// <summary>
        /// This is a public delegate field rather than an event. It is invoked with no arguments
        /// for every keyboard message, before the key is inspected, and null means there is no
        /// listener.
        /// </summary>
        public HookEventHandler HookEvent;
        public class HookEventArgs : EventArgs
        {
            public int Code;             
            public IntPtr wParam;        
            public IntPtr lParam;          
        }


        public class KeyBoardInfo
        {
            public int vkCode;  
            public int scanCode;
            public int flags;	
            public int time;
        }

        public delegate int HookProc(int code, IntPtr wParam, IntPtr lParam);
        private HookProc hookDeleg;
        /// <summary>
        /// Static, so all instances share one hook handle: Start on a second instance unhooks the
        /// first instance's hook before installing its own.
        /// </summary>
        private static  int hHook ;  

        public KeyHook()
        {
            IntPtr m_hModule = LoadLibraryCE("coredll.dll");
            // Handle values from 0 through 0x1F count as a load failure. The handle is not kept or
            // used afterwards.
            if (m_hModule.ToInt32() <= 0x1F && m_hModule.ToInt32() >= 0)
            {
                throw new System.Exception("Failed to load library");
            }
            Start();
        }

        public void Start()    // install hook    
        { 
            // Removing the existing hook first means calling Start twice does not stack two hooks.
            if (hHook != 0) 		 
            { 
                Stop(); 
            }
            // The delegate is kept in a field so it stays reachable. Native code holds only a
            // function pointer, and a delegate reclaimed by the garbage collector would break the
            // callback.
            hookDeleg = new HookProc(HookProcedure); 
            
            // Thread id 0 registers the hook for all threads, as a low-level keyboard hook
            // requires.
            hHook = SetWindowsHookEx(WH_KEYBOARD_LL, hookDeleg, GetModuleHandle(null), 0);
            
            if (hHook == 0) 				
            {
                throw new SystemException("Failed acquiring of the hook.");
            }
            
        } 

        public void Stop()
        {
            // hHook is not reset to 0, so a later Start still sees a non-zero handle and calls
            // Stop again first.
            UnhookWindowsHookEx(hHook);
        }

        /// <summary>
        /// The first key-down places the call or hangs up; further downs (auto-repeat) do nothing
        /// until the key-up resets the counter, so each press acts once. Both keys share one
        /// counter.
        /// </summary>
        protected virtual void OnHookEvent(HookEventArgs hookArgs, KeyBoardInfo keyBoardInfo)
        {
            if (HookEvent != null)
                HookEvent();
            bool keyDown = hookArgs.wParam.ToInt32() == 0x100; // WM_KEYDOWN, else WM_KEYUP

              // Keys other than F3 and F4 fall through with no effect, although HookEvent has
              // already fired for them.
              switch (keyBoardInfo.vkCode)
              {
                  case 114://car phone key
                      if (eventRaised == 0 && keyDown)
                      {
                          CryptoPhoneInterface.Instance.Call(null, null);
                          eventRaised++;
                      }
                      else if (!keyDown)
                      {
                          eventRaised = 0;
                      }
                      break;
                  case 115:
                      if (eventRaised == 0 && keyDown)
                      {
                          CryptoPhoneInterface.Instance.HangUp(null, null);
                          eventRaised++;
                      }
                      else if (!keyDown) {
                          eventRaised = 0;
                      }
                      break;

              }

        }

        /// <summary>
        /// Example: F3 down, then F4 down before F3 is released. The F3 press places the call and
        /// sets the counter to 1, so the F4 press sees 1 and does not hang up until some key-up
        /// resets the counter.
        /// </summary>
        private int eventRaised = 0;
        private int HookProcedure(int code, IntPtr wParam, IntPtr lParam)
        {
            KBDLLHOOKSTRUCT keystruct = (KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(KBDLLHOOKSTRUCT));
            
            // Negative codes must be handed on unprocessed, as the hook chain requires.
            if (code < 0)    // do not process message 
            {
                return CallNextHookEx(hHook, code, wParam, lParam);
            }
            
              HookEventArgs hookArgs = new HookEventArgs();
              hookArgs.Code = code;
              hookArgs.wParam = wParam;
              hookArgs.lParam = lParam;
                      
              KeyBoardInfo hInfo = new KeyBoardInfo();
              hInfo.vkCode = keystruct.vkCode;
              hInfo.scanCode = keystruct.scanCode;

              // OnHookEvent runs synchronously inside the callback, so Call and HangUp finish
              // before the keystroke is delivered. A non-zero return then keeps F3 and F4 from the
              // next hooks and from the target window.
              OnHookEvent(hookArgs, hInfo);

           // discard  F3 & F4 
              if ((keystruct.vkCode == 114) || (keystruct.vkCode == 115))
                 return -1;
              else
                 return CallNextHookEx(hHook, code, wParam, lParam);
        }

        /// <summary>
        /// Used only to check that coredll.dll loads.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "LoadLibraryW", SetLastError = true)]
        internal static extern IntPtr LoadLibraryCE(string lpszLib);

        [DllImport("coredll.dll")]
        private static extern int SetWindowsHookEx(int type, HookProc hookProc, IntPtr hInstance, int m); 
        
        [DllImport("coredll.dll")]
        private static extern IntPtr GetModuleHandle(string mod);

        [DllImport("coredll.dll")]
        private static extern int CallNextHookEx(int hhk, int nCode, IntPtr wParam, IntPtr lParam); 

        [DllImport("coredll.dll")]
        private static extern int GetCurrentThreadId();

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern int UnhookWindowsHookEx(int idHook); // returns False if unsuccesful

    }

    
}
