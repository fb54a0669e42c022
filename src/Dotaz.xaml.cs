/*
 * A yes/no dialog that stores the answer in a static field, so the answer outlives the window. OK
 * sets true, NO sets false, and both then close the dialog.
 */
using System;
using System.Windows;

namespace Piskvorky
{
    /// <summary>
    /// Interakční logika pro Dotaz.xaml
    /// </summary>
    public partial class Dotaz : Window
    {
        /// <summary>
        /// Starts true and keeps its last value if the window is closed without either button.
        /// </summary>
        public static Boolean odpoved = true;

        public Dotaz()
        {
            InitializeComponent();
            this.buttonOK.Click += new RoutedEventHandler(this.OK_Click);
            this.buttonNO.Click += new RoutedEventHandler(this.NO_Click);
        }

        private void OK_Click(Object sender, RoutedEventArgs e)
        {
            odpoved = true;
            this.Close();
        }

        private void NO_Click(Object sender, RoutedEventArgs e)
        {
            odpoved = false;
            this.Close();
        }
    }
}
