using System.Collections.Generic;
using System.Linq;

namespace PermutationsAndCombinations
{
    class PermComb
    {
        /// <summary>
        /// Calcola le permutazioni della collezione passata in input.
        /// </summary>
        /// <returns>lista di tutte le permutazioni</returns>
        public static List<int[]> Permutations(int[] data)
        {

            // data is permuted in place and ends in descending order; each result is a clone. It
            // expects distinct values sorted ascending, so n! - 1 successors exist. For example,
            // {1,2,3} yields 123, 132, 213, 231, 312, 321.
            List<int[]> permutations = new List<int[]>();

            // The first permutation is the objects in regular sorted order
            permutations.Add((int[])data.Clone());

            // If there are fewer than 2 items, then there are no additional permutations
            if (data.Length <= 1) return permutations;

            // Create each permutation
            int NumberOfPermutations = Fattoriale(data.Length);
            // Fattoriale uses int, so 12! = 479001600 fits but 13! does not. All n! arrays are
            // kept in memory.
            for (int count = 0; count < NumberOfPermutations - 1; count++)
            {
                // Refer to the Art of Computer Programming (Volume 4) by Donald Knuth Fascicle 2 pre-fasicle 2b, page 5 and 6 for what this algorithm is based on

                // Instead of finding the largest permutation and working down
                // I found the smallest permutation and worked up hence the 
                // permutation count -1 as the smallest is already in the list

                // * 1) Start from the end of the list and move backwards until
                // * we find a pair such as (a[i], a[i-1]) where a[i] > a[i-1].

                // Because the right to left order is sorted for the lexicographic
                // order this is where the permutation is not sorted.

                int i;
                // Empty body; data[i - 1] is the pivot.
                for (i = data.Length - 1; !(data[i - 1] < data[i]); i--) ;

                // * 2) Starting from the end of the list and moving backwards, find
                // * an element 'j' where a[j] > a[i-1].
                int JeqMinOne;
                // JeqMinOne is one past the index found, so data[JeqMinOne - 1] is the rightmost
                // element above the pivot.
                for (JeqMinOne = data.Length; !(data[JeqMinOne - 1] > data[i - 1]); JeqMinOne--) ;

                // * 3) Swap items 'i-1' and 'j'(where i-1 is not equal to j)
                int Temp = data[i - 1];
                data[i - 1] = data[JeqMinOne - 1];
                data[JeqMinOne - 1] = Temp;

                // * 4) All the elements from index 'i' to the end are in
                // * lexicagraphic order, so reversing the order of the sequence from index 'i' to n-1
                // * is the next permutation.
                i++;
                // Uses the same one-past convention: swaps data[i - 1] with data[JeqMinOne - 1]
                // moving inward, which reverses the suffix.
                for (JeqMinOne = data.Length; i < JeqMinOne; i++, JeqMinOne--)
                {
                    Temp = data[i - 1];
                    data[i - 1] = data[JeqMinOne - 1];
                    data[JeqMinOne - 1] = Temp;
                }

                // * This next permutation is now the "next" permutation

                permutations.Add((int[])data.Clone());
            }

            return permutations;
        }

        /// <summary>
        /// Calcola tutte le combinazioni non ripetute possibili di <paramref name="k"/> oggetti prendendoli da <paramref name="n"/>
        /// </summary>
        /// <returns>lista di blocchi di k elementi con tutte le possibili combinazioni</returns>
        public static List<int[]> Combinations(int n, int k)
        {
            // Yields ascending index sets over 0..n-1 in lexicographic order. For example, n = 4,
            // k = 2 gives 01, 02, 03, 12, 13, 23.
            List<int[]> combinazioni = new List<int[]>();

            int[] a = new int[k];
            int[] w = new int[k];

            if (n == 0) return combinazioni;
            // k == 0 gives an empty list, not one empty combination.
            if (k == 0) return combinazioni;
            if (n < k) return combinazioni;
           
            for (int i = 0; i < k; i++)
            {
                a[i] = i;
            }
            
            combinazioni.Add((int[])a.Clone());
            
            for (int i = 0; i < k; i++)
            {
                // This is the highest value allowed at each position; for example, n = 5, k = 3
                // gives w = {2, 3, 4}.
                w[i] = n - k + i;
            }

            while (true)
            {
                bool trovato = false;
                int r = -1;

                for (int j = k - 1; j >= 0; j--)
                {
                    if (j == k - 1)
                    {
                        if (a[j] < w[j])
                        {
                            trovato = true;
                            r = j;
                            break;
                        }
                    }
                    else
                    {
                        if (a[j] < w[j] && a[j] + 1 != a[j + 1])
                        {
                            trovato = true;
                            r = j;
                            break;
                        }
                    }
                }

                // No position can grow, so a equals w and all C(n, k) sets are in the list.
                if (!trovato)
                {
                    break;
                }

                a[r] = a[r] + 1;

                // The following positions restart as consecutive values. For example, with n = 5
                // and k = 3, {0, 3, 4} becomes {1, 2, 3}.
                if (r != k - 1)
                {
                    for (int j = r + 1; j < k; j++)
                    {
                        a[j] = a[j - 1] + 1;
                    }
                }

                combinazioni.Add((int[])a.Clone());
            }


            return combinazioni;
        }

        #region Common Routines
        // Calculates factorial of number
        private static int Fattoriale(int number)
        {
            if (number < 0)
            {
                return 0;
            }

            if (number <= 1)
            {
                return 1;
            }

            int result = 1;

            for (int ctr = 2; ctr <= number; ctr++)
            {
                result *= ctr;
            }

            return result;
        }
        #endregion
    }
}
