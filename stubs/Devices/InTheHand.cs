// Stand-in for the handheld's Bluetooth stack (32feet's InTheHand.Net), which this machine does
// not have. The radio "finds" the devices listed in the file named by BLUETOOTH_DEVICES, one a
// line: "address name", the address being 12 hex digits (colons allowed). Pairing succeeds only
// for a listed address.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
    public sealed class BluetoothAddress
    {
        private readonly long _Address;

        public BluetoothAddress(long address) { _Address = address & 0xFFFFFFFFFFFFL; }

        public long ToInt64() { return _Address; }

        public override bool Equals(object obj) { return obj is BluetoothAddress && ((BluetoothAddress)obj)._Address == _Address; }

        public override int GetHashCode() { return _Address.GetHashCode(); }

        public override string ToString() { return _Address.ToString("X12"); }
    }

    /// <summary>
    /// The devices in range: the file named by BLUETOOTH_DEVICES, read afresh each time.
    /// </summary>
    internal static class DeviceList
    {
        public static List<BluetoothDeviceInfo> Read()
        {
            List<BluetoothDeviceInfo> devices = new List<BluetoothDeviceInfo>();
            string path = Environment.GetEnvironmentVariable("BLUETOOTH_DEVICES");
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return devices;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                long address;
                if (parts.Length > 0 && long.TryParse(parts[0].Replace(":", ""), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out address))
                    devices.Add(new BluetoothDeviceInfo(new BluetoothAddress(address), parts.Length > 1 ? parts[1] : string.Empty));
            }
            return devices;
        }

        public static bool Contains(long address)
        {
            return Read().Exists(device => device.DeviceAddress.ToInt64() == address);
        }
    }
}

namespace InTheHand.Net.Sockets
{
    public sealed class BluetoothDeviceInfo
    {
        internal BluetoothDeviceInfo(BluetoothAddress address, string name)
        {
            DeviceAddress = address;
            DeviceName = name;
        }

        public BluetoothAddress DeviceAddress { get; private set; }

        public string DeviceName { get; private set; }

        public override bool Equals(object obj) { return obj is BluetoothDeviceInfo && ((BluetoothDeviceInfo)obj).DeviceAddress.Equals(DeviceAddress); }

        public override int GetHashCode() { return DeviceAddress.GetHashCode(); }
    }

    public sealed class BluetoothClient
    {
        // Discovery runs in the background and always calls back, with no devices when the list
        // file is missing.
        public IAsyncResult BeginDiscoverDevices(int maxDevices, bool authenticated, bool remembered, bool unknown, bool discoverableOnly, AsyncCallback callback, object state)
        {
            // The authenticated, remembered, unknown and discoverableOnly flags are ignored here,
            // and every listed device is returned up to maxDevices. In 32feet these flags filter
            // the results.
            Task<BluetoothDeviceInfo[]> discovery = Task.Factory.StartNew(s =>
            {
                List<BluetoothDeviceInfo> devices = DeviceList.Read();
                return devices.GetRange(0, Math.Min(maxDevices, devices.Count)).ToArray();
            }, state);
            if (callback != null) discovery.ContinueWith(done => callback(done));
            return discovery;
        }

        public BluetoothDeviceInfo[] EndDiscoverDevices(IAsyncResult asyncResult)
        {
            return ((Task<BluetoothDeviceInfo[]>)asyncResult).Result;
        }
    }
}

namespace InTheHand.Net.Bluetooth
{
    public sealed class BluetoothRadio
    {
        /// <summary>
        /// A radio is always given here, whereas in 32feet PrimaryRadio is null on a device without
        /// a Bluetooth radio.
        /// </summary>
        public static BluetoothRadio PrimaryRadio { get; } = new BluetoothRadio();

        public BluetoothFactory StackFactory { get; } = new BluetoothFactory();
    }

    public sealed class BluetoothFactory
    {
        public BluetoothClient CreateBluetoothClient() { return new BluetoothClient(); }
    }

    public static class BluetoothSecurity
    {
        public static bool PairRequest(BluetoothAddress device, string pin)
        {
            // The pin is ignored here. In 32feet it is used to pair with the device.
            return DeviceList.Contains(device.ToInt64());
        }
    }
}
