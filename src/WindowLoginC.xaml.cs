using System;
using System.Net;
using System.Net.Sockets;
using System.Windows;

namespace Piskvorky
{
    /// <summary>
    /// The second "windows" for define the game. 
    /// 
    /// If you are the client this is the first window that you will see, because you need to provide an ip address with the right port of the server.
    /// This window get your user name.
    /// This window will make an instance of Client.cs and will instantiate a new network game SitHra.cs
    /// </summary>
    public partial class WindowLoginC : Window
    {
        private String jmenoHrace;
        private String port;
        private String ip;

        public String getJmenoHrace() { return jmenoHrace; }
        public void setJmenoHrace(String jmeno) { this.jmenoHrace = jmeno; }

        public WindowLoginC()
        {
            InitializeComponent();

            this.buttonOK.Click += new RoutedEventHandler(this.buttonOK_Click);
        }

        /// <summary>
        /// Checks the name, port and address in that order. The Client must connect before
        /// startHry, because Komunikator copies Client.sender when it is constructed.
        /// </summary>
        private void buttonOK_Click(Object sender, EventArgs e)
        {
            jmenoHrace = tbJmenoHrace.Text.Trim();
            port = tbPort.Text.Trim();
            ip = tbIPadd.Text.Trim();

            if (String.IsNullOrEmpty(jmenoHrace))
            {
                MessageBox.Show("Zadejte prosím jméno hráče.");
            }
            else
            {
                if (String.IsNullOrEmpty(port))
                {
                    MessageBox.Show("Zadejte prosím číslo portu.");
                }
                else
                {
                    if (String.IsNullOrEmpty(ip))
                    {
                        MessageBox.Show("Zadejte prosím IP adresu.");
                    }
                    else if (!IPAddress.TryParse(ip, out IPAddress adresa) || !Int32.TryParse(port, out int cisloPortu))
                    {
                        MessageBox.Show("Zadejte prosím platnou IP adresu a číslo portu.");
                    }
                    else
                    {
                        // Must be set before startHry, which copies it into player 1.
                        SitHra.hracX.jmeno = jmenoHrace;

                        new Client(adresa, cisloPortu);
                        // Without a connection the window stays open for another try.
                        if (Client.connected)
                        {
                            SitHra klient = new SitHra(false);
                            MainWindow.Hra = klient;

                            klient.startHry();

                            this.Close();
                        }
                    }

                }
            }
        }

    }
}
