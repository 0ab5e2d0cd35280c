using System;
using System.Collections.Generic;
using PylonC.NET;

namespace MaxPiloteDll
{
    /// <summary>
    /// Lists the pylon cameras attached, in pylon's order, so index 0 is the camera that
    /// Camera_Basler opens.
    /// </summary>
    public static class DeviceEnumerator
    {
        /// <summary>
        /// Name is the model name (for example "acA640-100gm"), the string that CameraBasler
        /// compares for the sensor data.
        /// </summary>
        public class Device
        {
            public string Name;
            public string Model;
            public string Serial;
        }

        public static List<Device> EnumerateDevices()
        {
            // Enumeration needs pylon initialized, and CameraBasler enumerates before it creates
            // the camera control.
            Pylon.Initialize();
            List<Device> devices = new List<Device>();
            uint count = Pylon.EnumerateDevices();
            for (uint i = 0; i < count; i++)
            {
                PYLON_DEVICE_INFO_HANDLE hInfo = Pylon.GetDeviceInfoHandle(i);
                Device device = new Device();
                device.Model = Pylon.DeviceInfoGetPropertyValueByName(hInfo, "ModelName");
                device.Name = device.Model;
                device.Serial = Pylon.DeviceInfoGetPropertyValueByName(hInfo, "SerialNumber");
                devices.Add(device);
            }
            return devices;
        }
    }
}
