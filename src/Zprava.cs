/*
 * A game message and its text wire format. toString joins tah, hrac, both coordinates and the name
 * with '#', and the string constructor splits the text on '#' back into the same fields. The other
 * constructors build messages from values, leaving the name empty and the coordinates zero where
 * they are not given.
 */
using System;
using System.Activities;
using System.Activities.Statements;

namespace Piskvorky
{
    public class Zprava
    {
        public int tah;
        public int hrac;
        public int[] kamDano;
        public String jmenoSitovehoHrace;//(form of the message is : jmeno)


        public Zprava()
        {
            tah = 0;
            hrac = 0;
            kamDano = new int[2];
            jmenoSitovehoHrace = "";
        }

        /// <summary>
        /// Parses by position: fields 0 to 3 through Convert.ToInt32, field 4 as the name, and any
        /// further fields are ignored. For example, "3#1#4#7#" gives tah 3, hrac 1, kamDano {4,7}
        /// and an empty name. An empty or non-numeric field among the first four throws
        /// FormatException. A name containing '#' keeps only its part before that '#'.
        /// </summary>
        public Zprava(String retez)
        {         
            Log.write("Retez co prisel po siti je : " + retez);

            String[] fieldy = retez.Split('#');

            Log.write("Pocet hodnot rozkousanych metodou split je : " + fieldy.Length);

            // -1 stays in any numeric field the text did not reach, such as the coordinates when
            // only two fields arrive.
            int a = -1;
            int b = -1;
            int c = -1;
            int d = -1;

            // Name kept when fewer than five fields arrive.
            String jmeno = "alibaba";


            for (int x = 0; x < fieldy.Length; x++)
            {
                Console.Write(x);
                String nvalue = fieldy[x];
                Log.write("Field of fieldy number : " + x + " has string value " + nvalue);

                Console.Write("\t");
                Console.WriteLine(nvalue);

                switch (x)
                {
                    case 0: a = Convert.ToInt32(nvalue);
                        break;

                    case 1: b = Convert.ToInt32(nvalue);
                        break;

                    case 2: c = Convert.ToInt32(nvalue);
                        break;

                    case 3: d = Convert.ToInt32(nvalue);
                        break;

                    case 4: jmeno = nvalue;
                        break;

                    default: break;

                }



            }

            this.tah = a;
            this.hrac = b;
            this.kamDano = new int[2];
            this.kamDano[0] = c;
            this.kamDano[1] = d;
            this.jmenoSitovehoHrace = jmeno;

        }

        public Zprava(int chrac)
        {
            this.tah = 0;
            this.hrac = chrac;
            this.kamDano = new int[2];
            jmenoSitovehoHrace = "";
        }

        /// <summary>
        /// Keeps the caller's array itself, so later changes to that array show in kamDano.
        /// </summary>
        public Zprava(int cisloTahu, int hrac, int[] kamDano)
        {
            this.tah = cisloTahu;
            this.hrac = hrac;
            this.kamDano = kamDano;
            jmenoSitovehoHrace = "";
        }

        public Zprava(int cisloTahu, int hrac, int kamX, int kamY)
        {
            this.tah = cisloTahu;
            this.hrac = hrac;
            this.kamDano = new int[2];
            this.kamDano[0] = kamX;
            this.kamDano[1] = kamY;
            jmenoSitovehoHrace = "";
        }

        public Zprava(int cisloTahu, int hrac, int kamX, int kamY, String sitJmeno)
        {
            this.tah = cisloTahu;
            this.hrac = hrac;
            this.kamDano = new int[2];
            this.kamDano[0] = kamX;
            this.kamDano[1] = kamY;
            this.jmenoSitovehoHrace = sitJmeno;
        }


        /// <summary>
        /// For example, a move with tah 2, hrac 1 at (5,6) and no name becomes "2#1#5#6#"; the
        /// string constructor reverses this format.
        /// </summary>
        public String toString()
        {
            String retez = "" + tah + "#" + hrac + "#" + kamDano[0] + "#" + kamDano[1] + "#" + jmenoSitovehoHrace;
            return retez;
        }
    }
}
