/*
 * Builds a freshly shuffled 40-card deck into the caller's list. Numbers 1 to 40 are scrambled
 * with random swaps in place, then each number becomes a new card in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Scopa
{
    class DeckShuffler
    {
        public static void swap(int[] V, int i, int j)
        {
            int tmp = V[i];
            V[i] = V[j];
            V[j] = tmp;
        }

        public static void mescolaMazzo(ref List<CartaScopa> m)
        {
            int[] M_casuale = new int[40];
            int indiceCasuale = 0;
            int indiceBersaglio = 0;
            int MAXOP = 0;
            int i, j, k;

            for (i = 0; i < 40; i++)
            {
                M_casuale[i] = i + 1;
            }

            Random rnd = new Random();

            // Next(4,16) returns 4 to 15, so the loop below makes 3 to 14 passes.
            MAXOP = rnd.Next(4, 16);
            for (j = 1; j < MAXOP; j++)
            {
                for (k = 0; k < 40; k++)
                {
                    indiceCasuale = rnd.Next(0, 40);

                    swap(M_casuale, indiceCasuale, k);
                    indiceCasuale = rnd.Next(0, 40);
                    // The partner index is k+3, or k/2 once k passes 33, so it always stays within
                    // the array.
                    if (k + 3 > 36)
                        indiceBersaglio = k / 2;
                    else
                        indiceBersaglio = k + 3;
                    swap(M_casuale, indiceCasuale, indiceBersaglio);
                }
            }
            // Any cards already in the list are dropped and replaced.
            m.Clear();
            for (i = 0; i < 40; i++)
            {
                m.Add(new CartaScopa(M_casuale[i]));
            }
            
        }
    }
}
