using System;
using System.Windows.Forms;
using System.Threading;
using alnolio.Properties;

namespace alnolio
{
class Ringtone
{
#region properties
//Stato della suoneria
private bool _ringLive;
#endregion

#region main thread
Thread ringTheToneThread;
string theRingTone;
#endregion


/// <summary>
/// Ringing starts as soon as the object is built.
/// </summary>
public Ringtone(string ringToneFile)
{
	theRingTone=ringToneFile;
	StartRing();
}


public bool ContinueToRing
{
	get
	{ return _ringLive;}
}


///<summary>
///Funzione thread che ripete sempre un evento
///</summary>
private void LiveHere()
{

	while(_ringLive)
	{
		// Without an async flag each call blocks until the file ends, so the loop replays it until
		// _ringLive is cleared.
		WrappingCoreDll.PlaySound(theRingTone,IntPtr.Zero,WrappingCoreDll.SND_FILENAME);
	}

}

///<summary>
///Ferma il thread della suoneria
///</summary>
public void StopRing()
{
	_ringLive=false;
	// A null sound stops the one playing so the blocked call returns.
	WrappingCoreDll.PlaySound(null,IntPtr.Zero,WrappingCoreDll.SND_FILENAME);
	ringTheToneThread.Abort();
}

///<summary>
///Avvia il thread
///</summary>
public void StartRing()
{
	if (!_ringLive)
	{
		_ringLive=true;
		ringTheToneThread=new Thread(new ThreadStart(LiveHere));
		ringTheToneThread.Start();
	}
}

}
}
