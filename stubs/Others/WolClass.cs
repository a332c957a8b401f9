// Stand-in for the WolCom COM class (WolClass): Wake-on-LAN, the magic packet sent by UDP.
using System;
using System.Globalization;
using System.Net.Sockets;

namespace WolCom
{
    /// <summary>
    /// Wakes a station: 6 bytes 0xFF and 16 times its MAC address, sent by UDP to its address and port.
    /// </summary>
    public class WolClass
    {
        #region Variables
        private string macAddress = "";
        private string ipNumber = "";
        private int portNumber;
        #endregion

        #region Methods
        public void TheMacAddress(string mac)
        {
            macAddress = mac;
        }

        public void TheIpNumber(string ip)
        {
            ipNumber = ip;
        }

        /// <summary>
        /// The packet goes to the station's own address, so the mask is not needed.
        /// </summary>
        public void TheSubnetMask(string mask)
        {
        }

        public void ThePortNumber(int port)
        {
            portNumber = port;
        }

        public void WakeMeUp()
        {
            string hex = macAddress.Replace(":", "").Replace("-", "").Replace(".", "");
            if (hex.Length != 12)
                throw new FormatException("MAC address " + macAddress);
            byte[] packet = new byte[102];
            for (int i = 0; i < 6; i++)
                packet[i] = 0xFF;
            for (int i = 6; i < packet.Length; i++)
                packet[i] = byte.Parse(hex.Substring((i % 6) * 2, 2), NumberStyles.HexNumber);
            using (UdpClient client = new UdpClient())
                client.Send(packet, packet.Length, ipNumber, portNumber);
        }
        #endregion
    }
}
