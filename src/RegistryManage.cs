/*
 * Reads and writes the application's values under HKEY_LOCAL_MACHINE. SetRegKey writes a single
 * value under MainRegkey, storing a fixed set of names as integers and every other name as a
 * string. GetRegKey reads one value from a given key, and GetRecursiveKeys reads every value of
 * one key into a string dictionary. Paths are given with a leading backslash, which is trimmed
 * before each open.
 */
using System.Data;
using System.Collections.Generic;

using Microsoft.Win32;

namespace alnolio
{
    internal static class RegistryManage
    {
        public const string MainRegkey = "\\SOFTWARE\\Apps\\Selmelix\\alnolio";
        public const string RegKeyDevices = "\\SOFTWARE\\Apps\\Selmelix\\alnolio\\DeviceInfo";
        public const string RegKeyLines = "\\SOFTWARE\\Apps\\Selmelix\\alnolio\\LineInfo";
        //User data stuff
        public static void SetRegKey(string keyName, string value)
        {
            RegistryKey key = Registry.LocalMachine;

            // CreateSubKey opens the key if it already exists, so the first write also creates the
            // key.
            // Without the leading backslash, which Mono's registry refuses.
            key = key.CreateSubKey(MainRegkey.TrimStart('\\'));

            try
            {
                // Names in this list are parsed and stored as numbers, so ("maxPac", "20") stores
                // the integer 20. Non-numeric text throws FormatException from int.Parse, but the
                // finally block still closes the key.
                if (keyName == "autoAnswer" || keyName == "handshakeTime" || keyName == "inputDeviceId" || keyName == "killCprog" || keyName == "lineId" || keyName == "maxPac" || keyName == "outputDeviceId" || keyName == "pacTimeout" || keyName == "lagTollerance")
                {
                    key.SetValue(keyName, int.Parse(value));
                }
                else
                {
                    key.SetValue(keyName, value);
                }
            }
            finally
            {
                key.Close();
            }
        }

        public static string GetRegKey(string keyIn, string keyName)
        {
            RegistryKey key = Registry.LocalMachine;

            key = key.OpenSubKey(keyIn.TrimStart('\\'));

            // Throws if the key or the value is absent, since OpenSubKey and GetValue then return
            // null. A stored number comes back as decimal text.
            string val = key.GetValue(keyName).ToString();
            key.Close();
            return (val);
        }

        //Use for Devices and Lines, doesnt return a single value.
        public static Dictionary<string, string> GetRecursiveKeys(string keyIn)
        {

            Dictionary<string, string> values = new Dictionary<string, string>();
            RegistryKey key = Registry.LocalMachine;
            key = key.OpenSubKey(keyIn.TrimStart('\\'));
            // Enumerates value names only, not subkeys, and converts each value with ToString, so
            // integers come back as decimal text.
            foreach (string subKey in key.GetValueNames())
            {
                values.Add(subKey, key.GetValue(subKey).ToString());
            }
            key.Close();
            return (values);
        }
    }
}
