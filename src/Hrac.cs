/*
 * Holds a player's name, number and board symbol: number 1 gets X, number 2 gets O, and any other
 * number leaves znak null.
 */
using System.Windows;

namespace Piskvorky
{
    public class Hrac
    {
        public string jmeno;
        public int cislo;
        public string znak;

        public Hrac(int cisloH, string jmenoH)
        {
            this.cislo = cisloH;
            this.jmeno = jmenoH;

            if (this.cislo == 1)
                this.znak = "X";
            else if (this.cislo == 2)
                this.znak = "O";
        }
    }
}
