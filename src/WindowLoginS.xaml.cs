using System;
using System.Net;
using System.Windows;

namespace Piskvorky
{
    /// <summary>
    /// The second "windows" for define the game. 
    /// 
    /// If you are the server this is the first window that you will see, because you are not providing an ip address of yours game.
    /// This window get your user name.
    /// This window will call Server.cs and will instantiate a new network game SitHra.cs
    /// </summary>
    public partial class WindowLoginS : Window
    {
        private String jmenoHrace;
        private String port;

        public String getJmenoHrace() { return jmenoHrace; }
        public void setJmenoHrace(String jmeno) { this.jmenoHrace = jmeno; }

        public WindowLoginS()
        {
            InitializeComponent();

            buttonOK.Click += new RoutedEventHandler(this.buttonOK_Click);
        }

        /// <summary>
        /// Checks the name, then the port, and acts only when the name is non-empty and the port is
        /// a number from 0 to 65535.
        /// </summary>
        private void buttonOK_Click(Object sender, EventArgs e)
        {
            jmenoHrace = tbJmenoHrace.Text.Trim();
            port = tbPort.Text.Trim();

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
                else if (!Int32.TryParse(port, out int cisloPortu) || cisloPortu < IPEndPoint.MinPort || cisloPortu > IPEndPoint.MaxPort)
                {
                    MessageBox.Show("Zadejte prosím platné číslo portu.");
                }
                else
                {
                    // Set before startHry, which starts the server.
                    Server.PORTIK = cisloPortu;
                    SitHra servak = new SitHra(true);
                    MainWindow.Hra = servak;

                    // Must precede startHry, which copies this name into player 1.
                    SitHra.hracX.jmeno = jmenoHrace;

                    servak.startHry();

                    this.Close();
                }
            }
        }
    }
}
