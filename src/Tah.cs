/*
 * Tracks the move number and whose turn it is. dalsiTah swaps the players on every call but raises
 * cisloTahu only on every second call: starting at 1, the first call keeps 1 and the second makes
 * it 2. dalsiTahSit only raises the number.
 */
namespace Piskvorky
{
    public class Tah
    {
        public int cisloTahu;
        public Hrac hracHraje;
        public Hrac hracCeka;

        public bool dalsi;

        public Tah(Hrac hrac1, Hrac hrac2)
        {
            this.cisloTahu = 1;
            this.hracHraje = hrac1;
            this.hracCeka = hrac2;
            this.dalsi = false;
        }

        public void dalsiTah()
        {

            if (this.dalsi)
            {
                this.cisloTahu++;
            }

            this.dalsi = !this.dalsi;

            Hrac tmp = this.hracHraje;
            this.hracHraje = this.hracCeka;
            this.hracCeka = tmp;

        }

        public void dalsiTahSit()
        {
            this.cisloTahu++;
        }

    }
}
