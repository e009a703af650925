// Stand-in for what the phone's own DLLs write in its registry (SIM, audio devices, lines),
// provisioned through Mono's registry API before alnolio starts. Values already there are kept,
// so a device or line chosen in the settings stays chosen. Run: csharp stubs/provision.csx
using Microsoft.Win32;

static class Device
{
    public static void Provision(string path, string name, object value)
    {
        RegistryKey key = Registry.LocalMachine.CreateSubKey(path);
        if (key.GetValue(name) == null) key.SetValue(name, value);
        key.Close();
    }
}

string main = "SOFTWARE\\Apps\\Selmelix\\alnolio";
Device.Provision(main, "IMSIAvailable", 1);
Device.Provision(main, "IMSI", "222015550123456");
Device.Provision(main, "inputDeviceId", 0);
Device.Provision(main, "outputDeviceId", 0);
Device.Provision(main, "lineId", 0);
Device.Provision(main + "\\DeviceInfo", "inputDeviceName_0", "Built-in microphone");
Device.Provision(main + "\\DeviceInfo", "inputDeviceID_0", 0);
Device.Provision(main + "\\DeviceInfo", "inputDeviceName_1", "Headset microphone");
Device.Provision(main + "\\DeviceInfo", "inputDeviceID_1", 1);
Device.Provision(main + "\\DeviceInfo", "outputDeviceName_0", "Earpiece");
Device.Provision(main + "\\DeviceInfo", "outputDeviceID_0", 0);
Device.Provision(main + "\\DeviceInfo", "outputDeviceName_1", "Loudspeaker");
Device.Provision(main + "\\DeviceInfo", "outputDeviceID_1", 1);
Device.Provision(main + "\\LineInfo", "lineName_0", "GSM line 1");
Device.Provision(main + "\\LineInfo", "lineID_0", 0);
Device.Provision(main + "\\LineInfo", "lineName_1", "GSM line 2");
Device.Provision(main + "\\LineInfo", "lineID_1", 1);
