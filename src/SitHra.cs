/*
 * Runs a two-player game over one TCP connection. startHry sets up the socket, the Komunikator and
 * a name exchange. On each side the local player becomes player 1 with X and the peer becomes
 * player 2 with O. The server opens its board and moves first, while the client blocks in cekani
 * until the server's move arrives. After that, each local click goes through hrani: draw, send,
 * check for a win, then cekani waits for the peer's move. The methods reach the board and turn
 * through MainWindow.Hra, so that field must point at this instance before startHry runs.
 */
using System;
using System.Threading;
using System.Windows;

namespace Piskvorky
{
    public class SitHra : Hra
    {
        /// <summary>
        /// Null until startHry creates it after the socket is ready.
        /// </summary>
        public Komunikator komunikator = null;
        public bool jeServer = false;
        /// <summary>
        /// Shared holder for the local player's name; the login windows fill jmeno before startHry
        /// copies it into player 1.
        /// </summary>
        public static Hrac hracX = new Hrac(1, "");

        public SitHra(bool isServer)
        {
            this.jeServer = isServer;
        }

        public SitHra()
        { }

        public void startHry()
        {
            Hrac hrac1, hrac2;

            if (this.jeServer)
            {
                Server.spusteniServeru();
                // No client was accepted (the bind or the accept failed), so there is no game to start.
                if (Server.m_socWorker == null)
                    return;
                // Built only after the accept, so the constructor picks up the accepted socket.
                komunikator = new Komunikator(true);
                hrac1 = new Hrac(1, SitHra.hracX.jmeno);
                // Sends the local name and blocks until the peer's name comes back.
                hrac2 = this.tvorbaSitovehoHrace(hrac1.jmeno);
                kolo = new Tah(hrac1, hrac2);

                // The server moves first, so its empty cells are enabled right away.
                this.sitCekaniVyp();

                Log.write("hraje:" + kolo.hracHraje.jmeno);
            }
            else
            {
                komunikator = new Komunikator(false);
                hrac1 = new Hrac(1, SitHra.hracX.jmeno);
                hrac2 = this.tvorbaSitovehoHrace(hrac1.jmeno);
                kolo = new Tah(hrac1, hrac2);

                // The client blocks here until the server's first move arrives.
                this.cekani();
            }
        }

        /// <summary>
        /// Gives move number, player on turn and waiting player, joined by " # ".
        /// </summary>
        public String toString()
        {
            string retez = "" + kolo.cisloTahu + " # " + kolo.hracHraje.jmeno + " # " + kolo.hracCeka.jmeno;
            return retez;
        }

        /// <summary>
        /// Sends tah 1, hrac 1, coordinates 0,0 and the name, as in "1#1#0#0#Name". It then pauses
        /// 100 ms, reads the reply and uses its name field to create player 2.
        /// </summary>
        public Hrac tvorbaSitovehoHrace(String jmenoHraceJedna)
        {
            Zprava jmenoHrace = new Zprava(1, 1, 0, 0, jmenoHraceJedna);
            komunikator.odesliZpravu(jmenoHrace);

            Thread.Sleep(100);

            jmenoHrace = komunikator.prectiZpravu();
            Hrac dalsiHrac = new Hrac(2, jmenoHrace.jmenoSitovehoHrace);

            return dalsiHrac;
        }

        public void cekani()
        {
            // Locks the whole board while waiting for the peer.
            sitCekaniZap();

            Zprava prijatyTah = komunikator.prectiZpravu();
            int x = prijatyTah.kamDano[0];
            int y = prijatyTah.kamDano[1];

            // A move outside the board or onto an occupied cell is logged and dropped, and the
            // next message is awaited instead.
            while (!jePlatnyTah(x, y))
            {
                Log.write("Neplatny tah prijaty po siti : " + x + "," + y);

                prijatyTah = komunikator.prectiZpravu();
                x = prijatyTah.kamDano[0];
                y = prijatyTah.kamDano[1];
            }

            // Neither hrani nor cekani swaps kolo, so hracCeka stays the peer and the peer's
            // symbol is drawn.
            String znak = MainWindow.Hra.kolo.hracCeka.znak;

            MainWindow.playgroundArray[x, y].Content = znak;
            MainWindow.playgroundArray[x, y].IsEnabled = false;

            this.sitCekaniVyp();

            // If the peer won, vyhra has already locked the board and shown the winner, and the
            // connection is then closed.
            bool konec = this.vyhra(MainWindow.Hra.kolo.hracCeka);

            if (konec)
            {
                this.ukonceniSpojeni();
            }
        }

        /// <summary>
        /// Local move: draw, send the cell to the peer, check for a win, then wait for the reply
        /// unless the game is won.
        /// </summary>
        public void hrani(int x, int y)
        {
            MainWindow.playgroundArray[x, y].Content = MainWindow.Hra.kolo.hracHraje.znak;

            // Sent as "turn#1#x#y#" with an empty name, so the peer reads it with the string
            // constructor.
            Zprava odeslanyTah = new Zprava(MainWindow.Hra.kolo.cisloTahu, 1, x, y,"");
            komunikator.odesliZpravu(odeslanyTah);

            bool konec = this.vyhra(MainWindow.Hra.kolo.hracHraje);

            if (konec)
            {
                this.ukonceniSpojeni();
                return;
            }

            // cekani locks the board first and then blocks until the peer replies.
            cekani();
        }

        /// <summary>
        /// Checks every row, every column and every diagonal in each direction for hrac's symbol.
        /// On the first hit it locks the board and announces hrac as the winner.
        /// </summary>
        public bool vyhra(Hrac hrac)
        {
            bool konec = false;

            for (int i = 0; i < 12; i++)
            {
                konec = MainWindow.Hra.inRadek(MainWindow.playgroundArray, i, hrac.znak);

                if (konec)
                {
                   this.sitCekaniZap();
                    MessageBox.Show("Vyhrál: " + hrac.jmeno);
                    return true;
                }
            }

            for (int i = 0; i < 12; i++)
            {
                konec = MainWindow.Hra.inSloupec(MainWindow.playgroundArray, i, hrac.znak);

                if (konec)
                {
                    this.sitCekaniZap();
                    MessageBox.Show("Vyhrál: " + hrac.jmeno);
                    return true;
                }
            }

            // Anti-diagonal sums 0 to 22 and diagonal offsets -11 to 11 together reach every
            // diagonal of the 12x12 board, including short ones that cannot hold five.
            for (int i = 0; i < 23; i++)
            {
                konec = MainWindow.Hra.inDiagLL(MainWindow.playgroundArray, i, hrac.znak);

                if (konec)
                {
                    this.sitCekaniZap();
                    MessageBox.Show("Vyhrál: " + hrac.jmeno);
                    return true;
                }
            }

            for (int i = -11; i < 12; i++)
            {
                konec = MainWindow.Hra.inDiagRL(MainWindow.playgroundArray, i, hrac.znak);

                if (konec)
                {
                    this.sitCekaniZap();
                    MessageBox.Show("Vyhrál: " + hrac.jmeno);
                    return true;
                }
            }


            // Reached only when no line matched, so konec is false here.
            return konec;
        }

        /// <summary>
        /// Closes the socket this side owns. Any exception from Close is written to the console and
        /// not rethrown.
        /// </summary>
        public void ukonceniSpojeni()
        {
            if (!jeServer)
            {

                try
                {
                    Client.sender.Close();
                }
                catch (Exception e)
                {
                    Console.Out.WriteLine(e.StackTrace);
                }

            }
            else
            {

                try
                {
                    Server.m_socWorker.Close();
                }
                catch (Exception e)
                {
                    Console.Out.WriteLine(e.StackTrace);
                }

            }

        }

        /// <summary>
        /// Accepts only in-bounds coordinates of a cell whose Content is the empty string, and a
        /// null Content counts as occupied. For example, (-1,-1), which a Zprava parsed from a
        /// short string holds, fails the bound check.
        /// </summary>
        private bool jePlatnyTah(int x, int y)
        {
            MujButton[,] pole = MainWindow.playgroundArray;

            if (x < 0 || y < 0 || x >= pole.GetLength(0) || y >= pole.GetLength(1))
                return false;

            return pole[x, y].Content != null && pole[x, y].Content.Equals("");
        }

        /// <summary>
        /// Disables every cell; used while waiting for the peer and after a win.
        /// </summary>
        public void sitCekaniZap()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    MainWindow.playgroundArray[i, j].IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Re-enables only cells still showing the empty string, so played cells stay disabled. A
        /// null Content would throw here.
        /// </summary>
        public void sitCekaniVyp()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    if (MainWindow.playgroundArray[i, j].Content.Equals(""))
                        MainWindow.playgroundArray[i, j].IsEnabled = true;
                }
            }
        }

    }
}
