/*
 * Builds a 12 by 12 board of buttons in the window grid, keeps each one in a static array indexed
 * by row and column, and starts with every button disabled. The two loops sitCekaniZap and
 * sitCekaniVyp switch the whole board off or on together. A click on a cell passes its coordinates
 * to the game held in the static Hra, which must be a SitHra, advances the turn, and shows the new
 * move number and player name. The Host and Join buttons only open their login windows.
 */
using System;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;

namespace Piskvorky
{
    public partial class MainWindow : Window
    {
        const int squareSize = 50;//velikost ctverce
        /// <summary>
        /// The first index is the grid row and the second the column, matching Grid.SetRow and
        /// Grid.SetColumn below.
        /// </summary>
        public static MujButton[,] playgroundArray = new MujButton[12, 12];
        public static Hra Hra;
        private static MainWindow instance;

        public MainWindow()
        {
            log4net.Config.XmlConfigurator.Configure();

            InitializeComponent();
            InitializeBoard();

        }

        public static MainWindow getInstance()
        {
            if (instance == null)
            {
                instance = new MainWindow();
            }
            return instance;
        }

        public void InitializeBoard()
        {
            GridLengthConverter gl = new GridLengthConverter();
            // Auto rows and columns size to their content, so each cell takes the buttons' 50
            // pixel minimum, making the board at least 12 × 50 = 600 pixels per side.
            GridLength length = (GridLength)gl.ConvertFromString("Auto");

            for (int i = 0; i < 12; i++)
            {
                LayoutRoot.ColumnDefinitions.Add(new ColumnDefinition());
                LayoutRoot.ColumnDefinitions[i].Width = length;

                LayoutRoot.RowDefinitions.Add(new RowDefinition());
                LayoutRoot.RowDefinitions[i].Height = length;
            }

            //Tlacitka
            for (int x = 0; x < 12; x++)
            {
                for (int y = 0; y < 12; y++)
                {
                    MujButton button = new MujButton();

                    button.MinHeight = squareSize;
                    button.MinWidth = squareSize;
                    button.posX = x;
                    button.posY = y;
                    button.FontSize = 30;
                    button.FontWeight = FontWeights.UltraBold;
                    button.Content = "";
                    button.Click += codeButton_Click;
                    // x becomes the row and y the column, so posX holds the row index.
                    Grid.SetRow(button, x);
                    Grid.SetColumn(button, y);

                    playgroundArray[x, y] = button;
                    LayoutRoot.Children.Add(button);

                }
            }

            // The board starts disabled and stays so until sitCekaniVyp is called.
            sitCekaniZap();
        }

        private void Close_Click(Object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Host_Click(object sender, RoutedEventArgs e)
        {
            new WindowLoginS().Show();
        }

        private void Join_Click(object sender, RoutedEventArgs e)
        {
            new WindowLoginC().Show();
        }

        public void setCisloKolaContent(String newContent)
        {
            CisloKola.Content = newContent;
        }

        void codeButton_Click(object sender, RoutedEventArgs e)
        {
            MujButton button = (MujButton)sender;


            // The cast throws if Hra holds another type; if Hra is null the cast gives null and
            // the call below fails.
            SitHra hra = (SitHra)MainWindow.Hra;
            int x, y;
            x = button.posX;
            y = button.posY;

            hra.hrani(x, y);

            // The move is played first and the turn advanced after it, so the labels show the
            // number and player of the next move.
            hra.kolo.dalsiTahSit();
            CisloKola.Content = hra.kolo.cisloTahu.ToString();
            Player.Content = hra.kolo.hracHraje.jmeno;
            Log.write("hraje: "+hra.kolo.hracHraje.jmeno);
        }


        public void sitCekaniZap()
        {
            for (int x = 0; x < 12; x++)
            {
                for (int y = 0; y < 12; y++)
                {
                    playgroundArray[x, y].IsEnabled = false;
                }
            }
        }

        public void sitCekaniVyp()
        {
            for (int x = 0; x < 12; x++)
            {
                for (int y = 0; y < 12; y++)
                {
                    playgroundArray[x, y].IsEnabled = true;
                }
            }
        }

    }
}

/// <summary>
/// A button that remembers its board cell; the parameterless constructor leaves both coordinates at
/// 0, and InitializeBoard sets them afterwards.
/// </summary>
public class MujButton : System.Windows.Controls.Button
{
    public int posX;
    public int posY;

    public MujButton()
    {
    }

    public MujButton(int posx, int posy)
    {
        posX = posx;
        posY = posy;
    }
}
