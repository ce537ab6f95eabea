// Stand-in for the handheld's NetworkConnectivity library. NETWORK_CONNECTED=false reports no
// network (the program then logs in against the local Operative table); otherwise it reports
// this machine's real network state.
using System;
using System.Net.NetworkInformation;

namespace NetworkConnectivity
{
    public static class Network
    {
        public static bool Connected
        {
            get
            {
                if (string.Equals(Environment.GetEnvironmentVariable("NETWORK_CONNECTED"), "false", StringComparison.OrdinalIgnoreCase))
                    return false;
                return NetworkInterface.GetIsNetworkAvailable();
            }
        }
    }
}
