using alnolio.Properties;
using alnolio;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using System.Threading;
using Microsoft.WindowsMobile.Status;

namespace alnolio
{
	/// <summary>
	/// Static-only helper that keeps the device awake by sending a key event every 10 seconds from
	/// a background thread.
	/// </summary>
	class KeepAlive
	{
		#region properties
		//Touch alive status
		private static bool _touchAlive;
		//The last keep-alive thread started
		private static Thread _touchThread;
		#endregion

		private KeepAlive()
		{
		}

		///<summary>
		///Attributo read-oonly per lo status del touch
		///</summary>
		public static bool TouchAlive
		{
			get
			{ return _touchAlive; }
		}

		///<summary>
		///Funzione thread che ripete sempre un evento
		///</summary>
		private static void LiveHere()
		{

			// A thread that StartTouch has replaced ends at its next turn
			while (TouchAlive && _touchThread == Thread.CurrentThread)
			{
				PressKey();
				// The thread ends only after this sleep, so StopTouch can take up to 10 seconds to
				// take effect.
				Thread.Sleep(10000);
			}

		}

		///<summary>
		///Funzione che "preme" un tasto immaginario
		///</summary>
		private static void PressKey()
		{
			// Flag 2 sends a key-up event.
			WrappingCoreDll.keybd_event((byte)VirtualKeys.VK_MENU, 0, 2, 1);
		}


		///<summary>
		///Ferma il thread del touch
		///</summary>
		public static void StopTouch()
		{
			_touchAlive = false;
		}

		///<summary>
		///Avvia il thread
		///</summary>
		public static void StartTouch()
		{
			// A second start while running is ignored; a start after StopTouch replaces
			// _touchThread, so the old loop exits at its next check.
			if (!_touchAlive)
			{
				_touchAlive = true;
				_touchThread = new Thread(new ThreadStart(LiveHere));
				_touchThread.Start();
			}
		}

	}
}
