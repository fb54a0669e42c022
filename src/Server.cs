/*
 * Listens for TCP connections on port PORTIK on every IPv4 interface, accepts a single client
 * asynchronously, then closes the listener. The accepted socket is stored in m_socWorker and given
 * one asynchronous receive whose callback, Komunikator.OnDataReceived, gets a CSocketPacket
 * holding that socket and its buffer. spusteniServeru blocks its caller in a loop until the accept
 * callback sets connectionSettled, whether the accept succeeded or failed. All state is static, so
 * PORTIK must be set before the server is started.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows;

namespace Piskvorky
{

public class Server
{

    public static bool ceka = true;

    public static bool connectionSettled = false;


    public static Socket dira = null;

public static void spusteniServeru()
{
    try
    {
        //vytvorit socket
        m_socListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        IPEndPoint ipLocal = new IPEndPoint(IPAddress.Any, PORTIK);
        m_socListener.Bind(ipLocal);
        // The backlog allows 4 pending connections, but only the first is ever accepted.
        m_socListener.Listen(4);

        //connectovani k socketu
        m_socListener.BeginAccept(new AsyncCallback(OnClientConnect), null);

        ulong i = 0;
        while (true)
        {
            // Logs at i = 0 and then once every million passes, printing the count in millions, so
            // 3,000,000 passes print 3.
            if ( i % 1000000 == 0 )
            {
                Log.write(" million times wait for user to connect, loops (in mils) : "+ i / 1000000);
            }
            ++i;

            if (connectionSettled)
            {
                Log.write("MAGIC TRICK, m_socketShit is connected, dont need to wait anymore biatch!");
                return;
            }
        }

        

    }
    catch (SocketException se)
    {
        // The null check covers the case where m_socListener was never assigned.
        m_socListener?.Close();
        MessageBox.Show(se.Message);
    }

}



        public static void OnClientConnect(IAsyncResult asyn)
        {
            try
            {
                m_socWorker = m_socListener.EndAccept(asyn);
                WaitForData(m_socWorker);
            }
            catch (ObjectDisposedException)
            {
                // Raised when the listener has been closed before a client arrived.
                Log.write("OnClientConnection: Socket has been closed");
            }
            catch (SocketException se)
            {
                MessageBox.Show(se.Message);
            }
            finally
            {
                // Only one client is accepted, so the port is freed here.
                m_socListener.Close();
                // Set once m_socWorker holds the accepted socket, or the accept has failed, so the
                // waiting loop exits either way.
                connectionSettled = true; //server connection established
            }
        }

        // zpracovani prijate zpravy
        public static void WaitForData(Socket soc)
        {
            try
            {
                pfnWorkerCallBack = new AsyncCallback(Komunikator.OnDataReceived);
                CSocketPacket theSocPkt = new CSocketPacket();
                theSocPkt.thisSocket = soc;
                // The packet travels as the state object so the callback can reach both the socket
                // and the buffer; one receive delivers at most 1000 bytes.
                soc.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length, SocketFlags.None,  pfnWorkerCallBack, theSocPkt);
            }
           
            catch (SocketException se)
            {
                MessageBox.Show(se.Message);
            }

        }

     
        public class CSocketPacket
        {
            public System.Net.Sockets.Socket thisSocket;
            public byte[] dataBuffer = new byte[1000];
        }


        public static AsyncCallback pfnWorkerCallBack;

        public static Socket m_socListener; //poslouchac na socketu
        public static Socket m_socWorker; //socket

        /// <summary>
        /// If this is left at 0, binding asks the system for any free port.
        /// </summary>
        public static int PORTIK;


}

}
