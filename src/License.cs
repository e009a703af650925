using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using alnolio.Properties;
using System.Security.Cryptography;

namespace alnolio
{
	class License
	{

		static private MD5CryptoServiceProvider _md5Provider = new MD5CryptoServiceProvider();
        static private SHA1CryptoServiceProvider _sha1Provider = new SHA1CryptoServiceProvider();
		public static bool verifyRunned;

		private License()
		{
		}

		/// <summary>
		/// Returns true only when the stored license matches the key derived from the registry
		/// IMSI; otherwise shows a message and returns false. verifyRunned is set even on failure.
		/// </summary>
		public static bool VerifyLicense()
		{
			verifyRunned=true;
			string licenseCryptedString=XmlManagement.ReadElement("/License",Configuration.AbPath +@"\System\License.xml");

			//Controllo la validità della sim
			if (RegistryManage.GetRegKey(@"\SOFTWARE\Apps\Selmelix\alnolio","IMSIAvailable")!="1")
			{
				MessageBox.Show(Configuration.GetLanguageString("NotValidSim"),Configuration.GetLanguageString("TitleForm"),MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				return false;
			}


			string licenseString;
			// Throws if the stored IMSI value is not a valid long.
			long IMSiLong=long.Parse(RegistryManage.GetRegKey(@"\SOFTWARE\Apps\Selmelix\alnolio","IMSI"));

			///Inizio algoritmo licensekey
			//Generazione basata sull'IMSI
			IMSiLong=IMSiLong- ( IMSiLong/10) -1234321;
			char[] IMSIChared=IMSiLong.ToString().ToCharArray();


			licenseString="";
			// Skips the first two characters; each remaining digit is tripled and appended, so 7
			// gives "21" and 0 gives "0".
			for (int i=2;i<IMSIChared.Length;i++)
			{
				licenseString+=(int.Parse(IMSIChared[i].ToString())*3).ToString();
			}
			licenseString =HashMd5(licenseString);
			licenseString =HashSha1(licenseString);
			licenseString =HashMd5(licenseString);
			licenseString =HashSha1(licenseString);
			licenseString =HashMd5(licenseString);
			// Drops the first and the second-to-last character of the 32-character MD5 hex,
			// leaving 30 characters before the last hash.
			licenseString=licenseString.Remove(0,1);
			licenseString=licenseString.Remove(licenseString.Length-2,1);
			licenseString =HashMd5(licenseString);
			//Fine algoritmo licensekey

			if (licenseString==HashMd5(licenseCryptedString))
			{ return true;}
			else
			{
				MessageBox.Show(Configuration.GetLanguageString("NotValidLicense"), Configuration.GetLanguageString("TitleForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return false;}
		}

		///<summary>
		///Converte una matrice di byte in una stringa esadecimale
		///</summary>
		///<param name="ByteMatrix">
		///Matrice da convertire
		///</param>
		///<returns>
		///Stringa esadecimale
		///</returns>
        private static string ConvertByteArrayToString(byte[] ByteMatrix)
        {
            // Each byte gives two lowercase hex digits, so 16 MD5 bytes become 32 characters and
            // 20 SHA-1 bytes 40.
            string resultString = "";

            // For every byte in the byte array, build a string from them to
            // build the hash string.
            foreach (byte b in ByteMatrix)
            {
				// Build a string from every byte we have, and append this.
				resultString += b.ToString("x2").ToLower();
			}
			return resultString;

		}

		///<summary>
		///Esegue un codifica md5 di un valore in ingresso
		///</summary>
		///<param name="InputValueMd5ToEncrypt">
		///Stringa da codificare
		///</param>
		///<returns>
		///Stringa esadecimale dell'md5
		///</returns>
        private static string HashMd5(string InputValueMd5ToEncrypt)
        {
            // Convert the input value to a byte array
            byte[] result = System.Text.Encoding.ASCII.GetBytes(InputValueMd5ToEncrypt);

            // Get the byte array hash using the hash algorithm.
            result = _md5Provider.ComputeHash(result);

            // Convert the hash result to a string.
            return ConvertByteArrayToString(result);
		}

		///<summary>
		///Esegue un codifica sha1 di un valore in ingresso
		///</summary>
		///<param name="InputValueMd5ToEncrypt">
		///Stringa da codificare
		///</param>
		///<returns>
		///Stringa esadecimale del sha1
		///</returns>
        private static string HashSha1(string InputValueMd5ToEncrypt)
        {
            // Convert the input value to a byte array
            byte[] result = System.Text.Encoding.ASCII.GetBytes(InputValueMd5ToEncrypt);

            // Get the byte array hash using the hash algorithm.
            result = _sha1Provider.ComputeHash(result);

            // Convert the hash result to a string.
            return ConvertByteArrayToString(result);
		}


	}
}
