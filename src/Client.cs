using System;
using System.Net;
using System.Net.Sockets;
using System.Windows;

namespace Piskvorky
{
    /// <summary>
    /// Client end of the connection. The static sender is the socket that Komunikator and
    /// ukonceniSpojeni use.
    /// </summary>
    public class Client
    {
        public static Socket sender = null;

        public class CSocketPacket
        {
            public System.Net.Sockets.Socket thisSocket;
            public byte[] dataBuffer = new byte[1000];
        }

        public static bool connected;
        public static AsyncCallback pfnWorkerCallBack;


        /// <summary>
        /// Opens an IPv4 TCP connection and arms the first receive. Any failure is only shown in a
        /// message box, and the constructor still returns with connected false.
        /// </summary>
        public Client(IPAddress adresa, int port)
        {

            try
            {
                sender = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint ep = new IPEndPoint(adresa, port);
                sender.Connect(ep);
            }
            catch (Exception ec)
            {
                sender.Close();
                MessageBox.Show(ec.Message, "Adresa nenalezena...");
            }
            onServerRespond();
        }

        /// <summary>
        /// Records the connection state and arms a receive only when connected.
        /// </summary>
        public static void onServerRespond()
        {
            if ((connected = sender.Connected) == true)
                WaitForData(sender);
        }

        /// <summary>
        /// Each call arms one receive of up to 1000 bytes. OnDataReceivedC calls this again to keep
        /// receiving.
        /// </summary>
        public static void WaitForData(System.Net.Sockets.Socket soc)
        {
            try
            {
                // Specify the call back function which is to be 
                // invoked when there is any write activity by the 
                // connected client
                pfnWorkerCallBack = new AsyncCallback(Komunikator.OnDataReceivedC);
                CSocketPacket theSocPkt = new CSocketPacket();

                theSocPkt.thisSocket = soc;

                // Start receiving any data written by the connected client
                // asynchronously
                soc.BeginReceive(theSocPkt.dataBuffer, 0,
                    theSocPkt.dataBuffer.Length,
                    SocketFlags.None,
                    pfnWorkerCallBack,
                    theSocPkt);
            }
            catch (SocketException se)
            {
                MessageBox.Show(se.Message);

            }
        }
    }

}
