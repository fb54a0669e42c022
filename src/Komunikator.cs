/*
 * Carries Zprava messages over the one socket owned by Server or Client. Sending writes the
 * message's toString text as ASCII. Receiving runs in socket callbacks that decode the bytes as
 * UTF-8, parse them into a Zprava, store it in the static message slot and start the next receive.
 * prectiZpravu polls that slot from the game thread and empties it. A Komunikator must be built
 * after the socket exists, because the constructor copies the static socket reference into worker,
 * which sending and re-arming then use.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows;

namespace Piskvorky
{
    public class Komunikator
    {

        public static bool isServer = true;

        /// <summary>
        /// Single-message slot shared by the callbacks and prectiZpravu; a newer message replaces
        /// one that has not been read yet.
        /// </summary>
        public static Zprava message = new Zprava();

        public static AsyncCallback pfnWorkerCallBack;

        private static Socket worker;

        /// <summary>
        /// Client mode also sets the static isServer to false, which picks the prefix used in log
        /// lines.
        /// </summary>
        public Komunikator(bool jeServer)
        {
            if (jeServer == true)
            {
                worker = Server.m_socWorker;
            }
            else
            {
                worker = Client.sender;
                isServer = false;
            }
        }

        public void odesliZpravu(Zprava message)
        {
            Log.write((Komunikator.isServer ? " SERVER " : " CLIENT ") + "Odesilam zpravu : " + message.toString());

            // Encoding.ASCII turns each non-ASCII character, such as an accented letter in a name,
            // into '?'.
            byte[] byData = System.Text.Encoding.ASCII.GetBytes(message.toString());

            Log.write((Komunikator.isServer ? " SERVER " : " CLIENT ") + "byData in its raw representation, just a guess : " + Convert.ToString(byData.Length));
            Log.write((Komunikator.isServer ? " SERVER " : " CLIENT ") + "byData.ToString look as follows : " + Convert.ToString(byData));

            worker.Send(byData);
        }

        /// <summary>
        /// Blocks the caller, checking every 30 ms, until a message is present; there is no
        /// timeout.
        /// </summary>
        public Zprava prectiZpravu()
        {
            Zprava message = null;

            while (Komunikator.message == null)
            {
                Thread.Sleep(30);
            }

            try
            {
                // Taken and cleared in one step, so a message arriving meanwhile is not wiped.
                message = Interlocked.Exchange(ref Komunikator.message, null);
            }
            catch (Exception se)
            {
                MessageBox.Show(se.Message);
            }

            return message;
        }

       

        public static void OnDataReceived(IAsyncResult asyn)
        {
            try
            {
                Server.CSocketPacket theSockID = (Server.CSocketPacket)asyn.AsyncState;

                int iRx = theSockID.thisSocket.EndReceive(asyn);

                // 0 bytes: the peer has closed the connection, so nothing more arrives.
                if (iRx == 0)
                    return;

                // UTF-8 gives at most one char per byte, so iRx chars would already be enough
                // room.
                char[] chars = new char[iRx + 1000];

                System.Text.Decoder d = System.Text.Encoding.UTF8.GetDecoder();

                int charLen = d.GetChars(theSockID.dataBuffer, 0, iRx, chars, 0);

                string szData = new string(chars, 0, charLen);

                // Each receive is treated as one whole message. A FormatException from parsing is
                // not caught here, and it skips the re-arm below.
                message = new Zprava(szData);

                // Re-arms on worker, the socket saved by the constructor.
                Server.WaitForData(worker);
            }
            catch (ObjectDisposedException)
            {
                Log.write((Komunikator.isServer ? " SERVER " : " CLIENT ") + "OnDataReceived: Socket has been closed");
            }
            catch (SocketException se)
            {

                MessageBox.Show(se.Message, "Prohrals a vyherce ti navic kilnoul okno Smoulo!");
            }


        }

        /// <summary>
        /// Client counterpart with the same steps, except that AsyncState must be a
        /// Client.CSocketPacket and re-arming goes through Client.WaitForData.
        /// </summary>
        public static void OnDataReceivedC(IAsyncResult asyn)
        {
            try
           {
               Client.CSocketPacket theSockID = (Client.CSocketPacket)asyn.AsyncState;

                int iRx = theSockID.thisSocket.EndReceive(asyn);

                // 0 bytes: the peer has closed the connection, so nothing more arrives.
                if (iRx == 0)
                    return;

                char[] chars = new char[iRx + 1000];

                System.Text.Decoder d = System.Text.Encoding.UTF8.GetDecoder();

                int charLen = d.GetChars(theSockID.dataBuffer, 0, iRx, chars, 0);

                string szData = new string(chars, 0, charLen);

                message = new Zprava(szData);

                Client.WaitForData(worker);
            }
            catch (ObjectDisposedException)
            {
                Log.write((Komunikator.isServer ? " SERVER " : " CLIENT ") + "OnDataReceived: Socket has been closed");
            }
            catch (SocketException se)
            {

                MessageBox.Show(se.Message, "Prohrals a vyherce ti navic kilnoul okno Smoulo!");
            }


        }

    }
}
