using System;
using System.Threading;
using alnolio;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.WindowsMobile.Status;

namespace alnolio
{
    /// <summary>
    /// Static-only wrapper around interfaceDLL.dll. It registers the native libraries, starts them
    /// and turns their named events into status-label updates on CryptoPhoneInterface.Instance.
    /// Every handler runs on the UI thread through Invoke.
    /// </summary>
    class ExternalDllManager
    {
        [DllImport("\\System\\interfaceDLL.dll")]
        private static extern void setDLLPath(string pathIn);

        [DllImport("\\System\\interfaceDLL.dll" )]
        private static extern int setDLLSettingsRegistryKey(int keyIn, string subKeyIn);
        [DllImport("\\System\\interfaceDLL.dll")]
        private static extern int unlockDLL(int unlockNumberIn);
   
        [DllImport("\\System\\interfaceDLL.dll" )]
        private static extern int startUpDLL();
        [DllImport("\\System\\interfaceDLL.dll")]
        public static extern int shutDownDLL();
 
        [DllImport("\\System\\interfaceDLL.dll" )]
        private static extern int getCallState();
        
        [DllImport("\\System\\interfaceDLL.dll" )]
        private static extern int getCallStatusMessage();

        [DllImport("\\System\\interfaceDLL.dll" )]
        private static extern int endProcess(string pathIn);
        
        [DllImport("\\System\\interfaceDLL.dll")]
        private static extern int startProcess(string pathIn);

        
        [DllImport("\\System\\interfaceDLL.dll" )]
        private static extern int makeConnection(string phoneNumberIn, int securityState);
        [DllImport("\\System\\interfaceDLL.dll" )]
        public static extern int endConnection();

        [DllImport("\\System\\interfaceDLL.dll" )]
        private static extern int sendFile(string pathIn);
        
        [DllImport("\\System\\interfaceDLL.dll" )]
        private static extern int sendMessage(string pathIn);
           
        [DllImport("\\System\\interfaceDLL.dll" )]
        public static extern int answerOfferingCall();
        [DllImport("\\System\\interfaceDLL.dll" )]
        public static extern int answerOfferingCall(string passwordIn);
        [DllImport("\\System\\interfaceDLL.dll" )]
        public static extern string getLastCallerID();
        [DllImport("\\System\\interfaceDLL.dll" )]
        public static extern int getLastCallerIDArray(char[] numberArrayOut);
        [DllImport("\\System\\interfaceDLL.dll" )]
        public static extern unsafe int getLastCallerIDArrayUN(Char* numberArrayOut);
        
        [DllImport("\\System\\interfaceDLL.dll" )]
        private static extern int getSecurityState();
        /// <summary>
        /// Must stay identical to the DllImport paths above. The same string is written to the
        /// "interfaceDLL" registry value and passed to setDLLPath.
        /// </summary>
        const string _libraryPath = "\\System\\interfaceDLL.dll";
        /// <summary>
        /// 999999 means no status seen yet, so the first code reported always counts as a change.
        /// HangupMotivation sets it back to this value.
        /// </summary>
        static int _lastMessage=999999;
        /// <summary>
        /// Only a secure 20042 sets this to Secure, and every processed status change resets it to
        /// Insecure.
        /// </summary>
        static private CryptoPhoneInterface.CallSecurityEnum _lastSecureStatus = CryptoPhoneInterface.CallSecurityEnum.Insecure;        
        [DllImport("\\System\\interfaceDLL.dll")]
        public static extern int getIMSItoReg();

        //nuevo manejo de cancelar
        static IntPtr[] _lineEvents = new IntPtr[16];
        /// <summary>
        /// Becomes false on an incoming call (20040) and stays false until MakeCall, InizializeDll
        /// or the CallAnswerState setter makes it true. A disconnect while it is false raises the
        /// missed-call popup.
        /// </summary>
        static bool _callAnswerState = true;
        /// <summary>
        /// Holds the contact's full name when the caller matches a Pocket Outlook contact,
        /// otherwise the raw number. It is used in the missed-call text.
        /// </summary>
        static string _lastCaller = "";
        /// <summary>
        /// Non-null only while an incoming call is ringing. GetStatusCall stops and clears it on
        /// the first status other than 20040.
        /// </summary>
        static Ringtone playRingTone;
        /// <summary>
        /// Its handle is replaced by the named event "event1". The reader thread exits once that
        /// event is signalled.
        /// </summary>
        static ManualResetEvent stopEventNative;

        /// <summary>
        /// The events and registry values are in place before startUpDLL runs. The reader thread
        /// starts only when startUpDLL returns zero or more. A negative result returns false and
        /// starts no reader thread.
        /// </summary>
        public static bool InizializeDll()
        {
            _callAnswerState = true;
            _lastCaller = "";
            
            stopEventNative = new ManualResetEvent(false);
            // Manual reset, so a single set stays visible to every later 10 ms poll in the reader
            // loop.
            stopEventNative.Handle = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                true, // flag for manual-reset event
                false, // flag for initial state
                "event1"); // address of event-object name
            
            // Array positions carry meaning: 0 to 2 drive GetStatusCall and the higher indices are
            // the disconnect reasons HangupMotivation switches on. Adding or reordering events
            // means updating both methods. The events are named, so CreateEvent on a name that
            // already exists returns that same object. Index 0 is manual-reset and stays signalled
            // until reset; the others are auto-reset and clear when the wait returns.
            _lineEvents[0] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                true, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINE_ACTIVITY_EVENT"); // address of event-object name
            _lineEvents[1] = WrappingCoreDll.CreateEvent(
               0, // address of security structure
               false, // flag for manual-reset event
               false, // flag for initial state
               "ORD_proceedingE"); // address of event-object name
            _lineEvents[2] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_dissconectedE"); // address of event-object name
            _lineEvents[3] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_NORMAL"); // address of event-object name              
            _lineEvents[4] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_UNKNOWN"); // address of event-object name              
            _lineEvents[5] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_REJECT"); // address of event-object name                 
            _lineEvents[6] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_PICKUP"); // address of event-object name
            _lineEvents[7] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_FORWARDED"); // address of event-object name
            _lineEvents[8] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_BUSY"); // address of event-object name
            _lineEvents[9] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_NOANSWER"); // address of event-object name                  
            _lineEvents[10] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_BADADDRESS"); // address of event-object name
            _lineEvents[11] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_UNREACHABLE"); // address of event-object name  
            _lineEvents[12] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_CONGESTION"); // address of event-object name
            _lineEvents[13] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_UNAVAIL"); // address of event-object name

            _lineEvents[14] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_INCOMPATIBLE"); // address of event-object name

            _lineEvents[15] = WrappingCoreDll.CreateEvent(
                0, // address of security structure
                false, // flag for manual-reset event
                false, // flag for initial state
                "ORD_LINEDISCONNECTMODE_NODIALTONE"); // address of event-object name





            
     // Este se encarga del audio para windows mobile
            RegistryManage.SetRegKey("AudioDLL", "\\System\\audioAccessorDLL.dll");
            // Este es el buffer de paquetes
            RegistryManage.SetRegKey("bufferDLL", "\\System\\packetBuffersDLL.dll");
            // Este sera el message recipiente
            RegistryManage.SetRegKey("interfaceDLL", _libraryPath);
            // packet Manipulator es el encargado de juntar 
            // y dividir paquetes asi como rellenar los paquetes con basura
            RegistryManage.SetRegKey("packetDLL", "\\System\\packetManipulatorDLL.dll");
            // Este es el que maneja los eventos de los CSD
            RegistryManage.SetRegKey("tapiDLL", "\\System\\tapiManagerDLL.dll");
            // Esta eseria la perdida del cable
            RegistryManage.SetRegKey("dropLenght", "2000");
            // Tiempo para determinar las veces que se desconecto el cable
            RegistryManage.SetRegKey("dropPeriod", "60000");
            // Sistema encargado de manejar los CSDS
            RegistryManage.SetRegKey("tapiDLL", "\\System\\tapiManagerDLL.dll");
            RegistryManage.SetRegKey("tapiDLL", "\\System\\tapiManagerDLL.dll");
            // Written on every start, so the current Configuration.AutoAns replaces whatever the
            // registry held.
            if (Configuration.AutoAns)
            {                
                RegistryManage.SetRegKey("autoAnswer", "1");
            }
            else
            {
                RegistryManage.SetRegKey("autoAnswer", "0");
            }
            
            setDLLPath(_libraryPath);
            
            setDLLSettingsRegistryKey(2, RegistryManage.MainRegkey);
            unlockDLL(1);
            if (startUpDLL() < 0)
            {                
                return false;
            }
            else
            {
                _readerThread = new Thread(readThreadLineChangeEvent);
                _readerThread.Start(); 
                return true;
            }
            

        }

        /// <summary>
        /// The reader thread started by InizializeDll
        /// </summary>
        static Thread _readerThread;

        /// <summary>
        /// After shutDownDLL: serves the reader thread's last Invoke until it ends.
        /// </summary>
        public static void WaitReaderEnd()
        {
            while (_readerThread != null && !_readerThread.Join(10))
                Application.DoEvents();
        }

        /// <summary>
        /// Private so the class is used only through its static members.
        /// </summary>
        private ExternalDllManager()
        { }   

        public static bool CallAnswerState
        {
            get { return _callAnswerState; }
            set { _callAnswerState = value; }
        }
        /// <summary>
        /// Resets the answer flag so that hanging up an outgoing call is never reported as missed.
        /// </summary>
        public static void MakeCall( string phoneNumberIn, int securityState)
        {
            _callAnswerState = true;
            makeConnection(phoneNumberIn, securityState);
        }
        /// <summary>
        /// The DLL's current code is read fresh, so which of events 0 to 2 fired makes no
        /// difference. A code equal to the last one is dropped. The exception is 20042 while
        /// _lastSecureStatus is Insecure, which polls the security state again.
        /// </summary>
        private static void GetStatusCall(object sender, EventArgs e)
        {
         
            CallStatusResult tempResultado = new CallStatusResult();
            tempResultado.CodeStatus = getCallStatusMessage();

            // Must run before _lastSecureStatus is reset below. Leaving a secure connected state
            // stops the keep-alive that case 20042 started.
            if (_lastMessage != tempResultado.CodeStatus &&
                _lastMessage == 20042 && _lastSecureStatus == CryptoPhoneInterface.CallSecurityEnum.Secure)
            { 
                KeepAlive.StopTouch(); 
            }
            if (Configuration.Mute == false)
            {
                // Compared against _lastMessage before it is updated, so the ringtone starts once
                // when the call first reaches 20040 and not on repeats.
                if (tempResultado.CodeStatus == 20040 && _lastMessage != tempResultado.CodeStatus)
                {
                    playRingTone = new Ringtone(Configuration.AbPath + Configuration.RingWaveSelected[Configuration.ringtoneParams.Path]);
                }
            }
            if (_lastMessage != tempResultado.CodeStatus || 
                (tempResultado.CodeStatus == 20042 && _lastSecureStatus == CryptoPhoneInterface.CallSecurityEnum.Insecure))
            {
                // Any status other than 20040 ends the ringing, whether the call was answered,
                // rejected or dropped.
                if (playRingTone != null && tempResultado.CodeStatus != 20040)
                {
                    playRingTone.StopRing();
                    playRingTone = null;
                }
                _lastMessage = tempResultado.CodeStatus;
                // Reset on every processed change. Only the secure branch of 20042 sets it back,
                // so it reads Secure only while the latest processed code is a secure connection.
                _lastSecureStatus = CryptoPhoneInterface.CallSecurityEnum.Insecure;
                switch (tempResultado.CodeStatus)
                {
                    case 20038:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLProceeding");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Disable;
                        break;
                    case 20039:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLCalling");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Disable;
                        break;
                    case 20040:
                        // Marks the call as unanswered. A disconnect before the flag is set back
                        // shows the missed-call popup.
                        _callAnswerState = false;
                        CryptoPhoneInterface.Instance.Show();
                        Contact contact = SystemState.PhoneIncomingCallerContact;
                        XmlManagement.CallHistoryInformation tempHistory=new XmlManagement.CallHistoryInformation();
                        unsafe
                        {
                            // Zero-filled and pinned by fixed so the native call can write into
                            // it. new string(char*) reads up to the first null, so the number must
                            // be null-terminated within 255 characters. A buffer the native side
                            // never writes gives an empty number.
                            char[] tempAR = new char[255];
                            fixed (char* numberPointer = tempAR)
                            {
                                getLastCallerIDArrayUN(numberPointer);
                                
                                // No Pocket Outlook contact matched, so the raw number is shown
                                // and logged.
                                if (contact == null) 
                                {
                                    tempResultado.CallStatus = Configuration.GetLanguageString("DLLCallerID") + " " + new string(numberPointer);
                                    XmlManagement.AddXmlHistoryCall(Configuration.HistoryCallFile, "", new string(numberPointer),"InCall");
                                    _lastCaller = new string(numberPointer);
                                }
                                else
                                {
                                    tempResultado.CallStatus = contact.FirstName + " " + contact.LastName + " " + new string(numberPointer);
                                    XmlManagement.AddXmlHistoryCall(Configuration.HistoryCallFile, 
                                        contact.FirstName + " " + contact.LastName, 
                                        new string(numberPointer),
                                        "InCall");
                                    // Name is set only for known contacts, so unknown callers
                                    // reach the right menu with only a number.
                                    tempHistory.Name = contact.FirstName + " " + contact.LastName;
                                    _lastCaller = tempHistory.Name;
                                }
                                tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Answer;
                                 
                                tempHistory.Number = new string(numberPointer);
                                tempHistory.Type = "InCall";
                                CryptoPhoneInterface.Instance.AddLastCallIntoRightMenu(new XmlManagement.CallHistoryInformation[1] { tempHistory });
                            }
                        }
                        break;
                    case 20041:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLFailed");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
                        break;
                    case 20042:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLConnected");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Disable;
                        // Zero means insecure, and any other value is treated as secure.
                        if (getSecurityState() == 0)
                            tempResultado.CallSecure = CryptoPhoneInterface.CallSecurityEnum.Insecure;
                        else
                        {
                            tempResultado.CallSecure = CryptoPhoneInterface.CallSecurityEnum.Secure;
                            _lastSecureStatus = CryptoPhoneInterface.CallSecurityEnum.Secure;
                            // Guarded so repeated 20042 polls during a secure call do not start
                            // the keep-alive twice.
                            if (!KeepAlive.TouchAlive)
                                KeepAlive.StartTouch();
                        }
                        break;
                    case 20043:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLOffering");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Answer;
                        break;
                    case 20044:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLAnswering");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Disable;
                        break;
                    case 20045:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLHandshake");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Disable;
                        break;
                    case 20046:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLTransferring");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Disable;
                        break;
                    case 20047:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLSecure");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Disable;
                        break;
                    case 20048:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLFileTransfer");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Disable;
                        break;
                    case 20049:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLResetting");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
                        break;
                    case 20050:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLLHU");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
                        break;
                    case 20051:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLRHU");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
                        break;
                    case 20052:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLERROL");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
                        break;
                    case 20053:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLERROP");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
                        break;
                    case 20054:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLERRNA");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
                        break;
                    case 20055:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLERRNSD");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
                        break;
                    case 20056:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLERRNIP");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
                        break;
                    case 20057:
                        tempResultado.CallStatus = Configuration.GetLanguageString("DLLDisconnected");
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
                        break;
                    case 20058:
                        //InvalidHandleOfPort
                        tempResultado.CallStatus = "Invalid handle on port";
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
                        break;
                    default:
                        tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
                        tempResultado.CallStatus = "";
                        // Unknown codes show an empty status with the Call button. 9999 differs
                        // from the 999999 sentinel, so the label still updates.
                        tempResultado.CodeStatus = 9999;
                        break;
                }
            }
            else
            {
                // 999999 marks an unchanged status, and the check below then leaves the label
                // alone.
                tempResultado.CodeStatus = 999999;                
            }
            if (tempResultado.CodeStatus!=999999)
            CryptoPhoneInterface.Instance.ChangeInformationLabel(tempResultado);
            
        }


        #region nuevo manejo cancelar
        /// <summary>
        /// Runs on its own thread. Each wait lasts at most 2,000,000 ms, about 33 minutes. Every
        /// signalled event is handed to the UI thread with Invoke, which blocks until the handler
        /// finishes; a wait that runs out hands on nothing.
        /// </summary>
        private static void readThreadLineChangeEvent()
        {
            Thread.CurrentThread.Priority = ThreadPriority.AboveNormal;
            bool xitNow = false;
            while (!xitNow)
            {                

                _lastEventAppared =WrappingCoreDll.WaitForMultipleObjects(
                    (uint)_lineEvents.Length, // number of handles in array
                    _lineEvents, // address of array of event handles
                    false, // flag for wait option
                    2000000); // time-out interval in milliseconds

                // WaitForMultipleObjects returns the index of the signalled handle. 0 to 2 are the
                // activity, proceeding and disconnected events; 3 to 15 are the disconnect reasons
                // of HangupMotivation. A timeout (0x102) or a failed wait is no line event.
                if (_lastEventAppared <= 2)
                {
                    CryptoPhoneInterface.Instance.Invoke(new EventHandler(GetStatusCall));
                }
                else if (_lastEventAppared < _lineEvents.Length)
                {
                    CryptoPhoneInterface.Instance.Invoke(new EventHandler(HangupMotivation));
                }
                // The stop event is polled only after the multi-wait returns. Setting it ends the
                // loop once a line event arrives or the long wait runs out, not at once. 0 means
                // signalled and 0xffffffff means the wait failed.
                uint ret =WrappingCoreDll.WaitForSingleObject(stopEventNative.Handle, 10);
                switch (ret)
                {
                    case 0:
                    case 80:
                    case 0xffffffff:
                        xitNow = true;
                        return;
                }

            }
        }
        /// <summary>
        /// Written by the reader thread and read by HangupMotivation on the UI thread. Because
        /// Invoke blocks, the next wait cannot overwrite it while the handler reads it.
        /// </summary>
        static uint _lastEventAppared = 0x0;


        // Called when DLL determines a disconnect exists 
        #region disconnect

        private static void HangupMotivation(object sender, EventArgs e)
        {
            // The status code is the raw event index and the button is always Call. An index
            // without a case below leaves the status text empty.
            CallStatusResult tempResultado = new CallStatusResult();            
            tempResultado.CodeStatus = (int)_lastEventAppared;
            tempResultado.GreenButton = CryptoPhoneInterface.GreenButtonFunction.Call;
            tempResultado.CallStatus = "";
            // Clearing the last status makes the next status event count as new, even if the DLL
            // repeats the code it had before the disconnect.
            _lastMessage = 999999;


            switch (_lastEventAppared)
            {
              
                case 3:
                    tempResultado.CallStatus = Configuration.GetLanguageString("DLLHuNormal");
                    break;
                case 5:
                    tempResultado.CallStatus = Configuration.GetLanguageString("DLLHuReject");
                    break;
                case 6:
                    tempResultado.CallStatus = Configuration.GetLanguageString("DLLHuPickup");
                    break;
                case 7:
                    tempResultado.CallStatus = Configuration.GetLanguageString("DLLHuForwarded");
                    break;
                case 8:
                    tempResultado.CallStatus = Configuration.GetLanguageString("DLLHuBusy");
                    break;
                case 9:
                    tempResultado.CallStatus = Configuration.GetLanguageString("DDLHuNoAnsewer");
                    break;
                case 10:
                    tempResultado.CallStatus = Configuration.GetLanguageString("DDLHuBadAdress");
                    break;
                case 11:
                    tempResultado.CallStatus = Configuration.GetLanguageString("DDLHuUnreachable");
                    break;
                case 12:
                    tempResultado.CallStatus = Configuration.GetLanguageString("DDLHuCongestion");
                    break;
                case 13:
                    tempResultado.CallStatus = Configuration.GetLanguageString("DDLHuUnavailable");
                    break;
                case 14:
                    tempResultado.CallStatus = Configuration.GetLanguageString("DDLHuIncompatible");
                    break;
                case 15:
                    tempResultado.CallStatus = Configuration.GetLanguageString("DDLHuNoDialTone");
                    break;
            }
            // Este if permite que la llamada no haya sido atendida
            // y puedo entrar nuevamente a la aplicacion

            if (_callAnswerState == false)
            {
                // A separate thread keeps the modal box from blocking the UI thread. A blocked UI
                // thread would also hold the reader thread inside Invoke.
                Thread tempThread = new Thread(NotAnswerPopup);
                tempThread.Start();
            }

            CryptoPhoneInterface.Instance.ChangeInformationLabel(tempResultado);
        }
        /// <summary>
        /// Shows the last caller's name or number and the current time of day.
        /// </summary>
        private static void NotAnswerPopup()
        {
            MessageBox.Show( Configuration.GetLanguageString("NotAnswerMessage") +
                _lastCaller + " " + System.DateTime.Now.TimeOfDay.ToString(),
                Configuration.GetLanguageString("NotAnswerTitle"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1);
        }
        #endregion
        #endregion
    }
}
