/*
 * Abstract game base that holds the turn state and four line scanners for a 12x12 board of
 * MujButton cells. Each scanner walks one line and counts consecutive cells whose Content text
 * equals znak. The count resets on any other cell, and the scanner returns true as soon as five in
 * a row are found. SitHra.vyhra calls the scanners for every line.
 */
using System;
using System.Windows;

namespace Piskvorky
{
    public abstract class Hra
    {
        public Tah kolo;

        public Hra()
        {
        }

        /// <summary>
        /// Every cell's Content must be non-null, because ToString is called on it. Six or more in
        /// a row also return true, at the fifth match.
        /// </summary>
        public bool inRadek(MujButton[,] pole, int radek, String znak)
        {
            int pocShod = 0;

            for (int i = 0; i < 12; i++)
            {

                if (pole[radek,i].Content.ToString() == znak)
                    pocShod++;
                else
                    pocShod = 0;


                if (pocShod >= 5)
                {
                    return true;
                }
            }//for

            return false;
        }

       
        public bool inSloupec(MujButton[,] pole, int sloupec, String znak)
        {
            int pocShod = 0;


            for (int i = 0; i < 12; i++)
            {

                if (pole[i,sloupec].Content.ToString() == znak)
                    pocShod++;
                else
                    pocShod = 0;


                if (pocShod >= 5)
                {
                    return true;
                }
            }//for

            return false;
        }

        /// <summary>
        /// Walks the anti-diagonal where row plus column equals diag. For example, diag 3 visits
        /// (0,3), (1,2), (2,1) and (3,0). Off-board indices are skipped, and they come only before
        /// or after the on-board run, so the streak is not split. Values 0 to 22 cover every such
        /// line.
        /// </summary>
        public bool inDiagLL(MujButton[,] pole, int diag, String znak)
        {
            int pocShod = 0;

            for (int i = 0; i < 12; i++)
            {
                if ((diag - i) >= 0 && (diag - i) < 12)
                {
                    if (pole[i,(diag - i)].Content.ToString() == znak)
                        pocShod++;
                    else
                        pocShod = 0;

                    if (pocShod >= 5)
                    {
                        return true;
                    }
                }
            }//for

            return false;
        }

        /// <summary>
        /// Walks the diagonal where column minus row equals diag. For example, diag -2 visits
        /// (2,0), (3,1) up to (11,9). Values -11 to 11 cover every such line.
        /// </summary>
        public bool inDiagRL(MujButton[,] pole, int diag, String znak)
        {
            int pocShod = 0;


            for (int i = 0; i < 12; i++)
            {
                if ((diag + i) >= 0 && (diag + i) < 12)
                {
                    if (pole[i,(diag + i)].Content.ToString() == znak)
                        pocShod++;
                    else
                        pocShod = 0;

                    if (pocShod >= 5)
                    {
                        return true;
                    }
                }
            }//for



            return false;
        }

    }
}
