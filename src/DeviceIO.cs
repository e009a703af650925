using System;
using System.Collections.Generic;

namespace alnolio
{
    /// <summary>
    /// Class that contains device definitions and methods
    /// </summary>
    public class DeviceIO
    {
        /// <summary>
        /// Current input device selected
        /// </summary>
        public devicesIO inputDeviceSelected = new devicesIO();

        /// <summary>
        /// Current output device selected
        /// </summary>
        public devicesIO outputDeviceSelected = new devicesIO();

        /// <summary>
        /// Set devices 
        /// </summary>
        public static void ChangeIODevice(string inputItemSelected,string outputItemSelected)
        {
            // Each choice that differs from the current device description, which
            // SetAvailableDevices fills in, is written.
            if (inputItemSelected != Configuration.DeviceSelected.inputDeviceSelected.deviceDescription)
            {
                foreach (devicesIO i in Configuration.DevicesInfo)
                {
                    // There is no break, so if several devices share a description, the last
                    // match's id is the one stored.
                    if(i.deviceDescription == inputItemSelected) RegistryManage.SetRegKey("inputDeviceId", i.deviceID.ToString());
                }
            }
                if(outputItemSelected != Configuration.DeviceSelected.outputDeviceSelected.deviceDescription)
                {
                    foreach (devicesIO i in Configuration.DevicesInfo)
                    {
                        if (i.deviceDescription == outputItemSelected) RegistryManage.SetRegKey("outputDeviceId", i.deviceID.ToString());
                    }
                }
        }

        /// <summary>
        /// Get devices from registry
        /// </summary>
        public static void SetAvailableDevices()
        {
            Dictionary<string, string> RegInfo = RegistryManage.GetRecursiveKeys(RegistryManage.RegKeyDevices);

            foreach (KeyValuePair<string, string> i in RegInfo)
            {
                try
                {
                    // Substring throws when the key is shorter than 15 characters. The input and
                    // output checks are in separate try blocks, so a failure here still lets the
                    // output check run.
                    if (i.Key.Substring(0, 15) == "inputDeviceName")
                    {
                        devicesIO deviceRead = new devicesIO();

                        deviceRead.deviceName = deviceName.inputDevice;
                        deviceRead.deviceDescription = i.Value;

                        // The index follows "inputDeviceName_", so "inputDeviceName_12" pairs
                        // with "inputDeviceID_12".
                        string deviceNumber = i.Key.Substring(16);

                        try
                        {
                            // A missing id key or a value that is not an integer throws before
                            // Add, so that device is left out of the list.
                            deviceRead.deviceID = int.Parse(RegInfo["inputDeviceID_" + deviceNumber]);
                            Configuration.DevicesInfo.Add(deviceRead);

                            // Compare current device with the available list to set currentDeviceName
                            if (deviceRead.deviceID == Configuration.DeviceSelected.inputDeviceSelected.deviceID)
                                Configuration.DeviceSelected.inputDeviceSelected.deviceDescription = deviceRead.deviceDescription;
                        }
                        catch
                        {
                            // No matching device id
                        }
                    }
                }
                catch
                {
                    // Key shorter than the name prefix
                }

                try
                {
                    if (i.Key.Substring(0, 16) == "outputDeviceName")
                    {
                        devicesIO device = new devicesIO();

                        device.deviceName = deviceName.outputDevice;
                        device.deviceDescription = i.Value;

                        string deviceNumber = i.Key.Substring(17);

                        try
                        {
                            device.deviceID = int.Parse(RegInfo["outputDeviceID_" + deviceNumber]);
                            Configuration.DevicesInfo.Add(device);

                            // Compare current device with the available list to set currentDeviceName
                            if (device.deviceID == Configuration.DeviceSelected.outputDeviceSelected.deviceID)
                                Configuration.DeviceSelected.outputDeviceSelected.deviceDescription = device.deviceDescription;
                        }
                        catch
                        {
                            // No matching device id
                        }
                    }
                }
                catch
                {
                    // Key shorter than the name prefix
                }
            }
        }

        /// <summary>
        /// Set current devices parameters
        /// </summary>
        public static void SetCurrentDevices()
        {
            Configuration.DeviceSelected.inputDeviceSelected.deviceName = deviceName.inputDevice;
            // There is no catch here, so a value that does not parse as an integer throws to the
            // caller.
            Configuration.DeviceSelected.inputDeviceSelected.deviceID = int.Parse(RegistryManage.GetRegKey(RegistryManage.MainRegkey,"inputDeviceId"));
            Configuration.DeviceSelected.outputDeviceSelected.deviceName = deviceName.outputDevice;
            Configuration.DeviceSelected.outputDeviceSelected.deviceID = int.Parse(RegistryManage.GetRegKey(RegistryManage.MainRegkey, "outputDeviceId"));
        }


        /// <summary>
        /// Type of device
        /// </summary>
        public enum deviceName
        {
            inputDevice,
            outputDevice
        };

        /// <summary>
        /// Device description structure
        /// </summary>
        public struct devicesIO
        {
            public deviceName deviceName;
            public string deviceDescription;
            public int deviceID;
        }

    }
}
