// Stand-in for the ETI BlueTherm thermometer probe SDK (ETI.BlueTherm, BlueTherm_Library), which
// this machine cannot have. The probe connects only to an address listed in BLUETOOTH_DEVICES
// and, while connected, reports about once a second, on its own thread, the temperature written
// on the first line of the file named by BLUETHERM_READING ("temperature" or
// "temperature,battery"), read afresh each time.
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using InTheHand.Net;

namespace BlueTherm_Library
{
    public class ProbeResultEventArgs : EventArgs
    {
        public ProbeResultEventArgs(double probe1Reading, int batteryLevel)
        {
            Probe1Reading = probe1Reading;
            BatteryLevel = batteryLevel;
        }

        public double Probe1Reading { get; private set; }

        public int BatteryLevel { get; private set; }
    }
}

namespace ETI.BlueTherm
{
    using BlueTherm_Library;

    /// <summary>
    /// Success and NoError both mean the call worked.
    /// </summary>
    public enum Result { Success = 0, NoError = 0, Error = 1 }

    public class FullResult
    {
        public FullResult(Result result, Exception exception)
        {
            Result = result;
            TheException = exception;
        }

        public Result Result { get; private set; }

        public Exception TheException { get; private set; }

        public static implicit operator Result(FullResult value) { return value.Result; }
    }

    public class ButtonPressedEventArgs : EventArgs { }

    public class ProbeShutdownEventArgs : EventArgs { }

    public interface IProbe
    {
        event EventHandler<ButtonPressedEventArgs> buttonPressed;
        event EventHandler<ProbeResultEventArgs> newReading;
        event EventHandler<ProbeShutdownEventArgs> probeShuttingDown;

        FullResult Connect(long address);

        Result Disconnect();
    }

    public class BlueThermProbe : IProbe
    {
        private object _Connection;

        public event EventHandler<ButtonPressedEventArgs> buttonPressed;
        public event EventHandler<ProbeResultEventArgs> newReading;
        public event EventHandler<ProbeShutdownEventArgs> probeShuttingDown;

        public FullResult Connect(long address)
        {
            if (!DeviceList.Contains(address))
                return new FullResult(Result.Error, new IOException("No probe answers at " + new BluetoothAddress(address)));
            object connection = new object();
            _Connection = connection;
            Thread reporter = new Thread(() => Report(connection));
            reporter.IsBackground = true;
            reporter.Start();
            return new FullResult(Result.Success, null);
        }

        // Does not wait for the reporting thread, which may be blocked in a form's Invoke.
        public Result Disconnect()
        {
            _Connection = null;
            return Result.Success;
        }

        private void Report(object connection)
        {
            while (_Connection == connection)
            {
                string path = Environment.GetEnvironmentVariable("BLUETHERM_READING");
                string[] reading = path != null && File.Exists(path) ? (File.ReadAllText(path).Split('\n')[0]).Split(',') : new string[0];
                double temperature;
                int battery = 100;
                EventHandler<ProbeResultEventArgs> handler = newReading;
                if (reading.Length > 0 && double.TryParse(reading[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out temperature) && handler != null)
                {
                    if (reading.Length > 1) int.TryParse(reading[1].Trim(), out battery);
                    handler(this, new ProbeResultEventArgs(temperature, battery));
                }
                Thread.Sleep(1000);
            }
        }
    }
}
