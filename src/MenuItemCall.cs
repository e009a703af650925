using System.Windows.Forms;
using alnolio.Properties;

namespace alnolio
{
	/// <summary>
	/// Voce del menù per la telefonata
	/// identifica l'oggetto
	/// </summary>
	public class MenuItemCall:MenuItem
	{

		#region fields

		/// <summary>
		/// Plain storage for the called name and number; nothing validates them, so either may be
		/// null.
		/// </summary>
		private string _telephoneNumber;
		private string _nameCalled;

		#endregion

		#region properties

		//Tag
		private string _tag;
		public string Tag
		{
			get
			{return _tag;}
			set
			{_tag=value;}
		}

		//nome del chiamato
		public string NameCalled
		{
			set
			{ _nameCalled =value;}
			get
			{ return _nameCalled;}
		}

		//numero di telefono del chiamato
		public string TelephoneNumber
		{
			set
			{ _telephoneNumber =value;}
			get
			{ return _telephoneNumber;}
		}

		#endregion


	}


}
