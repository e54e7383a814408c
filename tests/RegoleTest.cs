/*
 * Checks the rules one at a time on a form that is never started: a card's punto, suit, name and
 * image, index combinations, capture lists, the PC's choice of a card to leave, primiera, and the
 * counting of the piles. Piles and table are filled directly, and private methods are invoked by
 * name through Gioco.Call.
 */
using System.Collections.Generic;
using System.Linq;
using PermutationsAndCombinations;
using Xunit;

namespace Scopa.Tests
{
    /// <summary>
    /// The rules that a match rests on, through a Form1 that is not started.
    /// </summary>
    public class RegoleTest
    {
        [Fact]
        public void ACardsValueGivesItsPuntoSemeNameAndPicture()
        {
            // Under the value ranges, 1 is asso di bastoni, 20 is 10 di spade and 37 is 7 di
            // denari, the card that getSetteBello flags.
            var asso = new CartaScopa(1);
            var dieci = new CartaScopa(20);
            var settebello = new CartaScopa(37);
            Assert.Equal(new object[] { 1, Seme.bastoni, "asso di bastoni", "_01B" }, new object[] { asso.getPunto(), asso.getSeme(), asso.getNomeCarta(), asso.getNomeImg() });
            Assert.Equal(new object[] { 10, Seme.spade, "10 di spade", "_10S" }, new object[] { dieci.getPunto(), dieci.getSeme(), dieci.getNomeCarta(), dieci.getNomeImg() });
            Assert.Equal(new object[] { 7, Seme.denari, "7 di denari", "_07D", true }, new object[] { settebello.getPunto(), settebello.getSeme(), settebello.getNomeCarta(), settebello.getNomeImg(), settebello.getSetteBello() });
            // Value 0 is an empty slot and has no suit.
            Assert.Equal(Seme.undefined, new CartaScopa(0).getSeme());
        }

        [Fact]
        public void CombinationsListEachIndexSetOnceInOrder()
        {
            // Combinations(n, k) lists k indices from 0 to n-1 in increasing order; choosing 3 of
            // 5 gives 10, and k above n or k of zero gives none.
            Assert.Equal(new[] { "01", "02", "03", "12", "13", "23" }, PermComb.Combinations(4, 2).Select(c => string.Concat(c)));
            Assert.Equal(10, PermComb.Combinations(5, 3).Count);
            Assert.Empty(PermComb.Combinations(2, 3));
            Assert.Empty(PermComb.Combinations(3, 0));
        }

        [Fact]
        public void CapturesAreTheSumsOfThePlayedPuntoWorthMostFirstAndACardOfTheSameValueComesFirst()
        {
            using (var g = new Gioco(start: false))
            {
                g.Tavolo(24, 13, 2, 1);
                // Each capture is a set of table indices: 0,3 is 4 di coppe plus asso (worth 25),
                // 1,2 is 3 plus 2 (worth 15), the richer one first.
                var prese = (List<int[]>)g.Call("scegli_daTerra", new CartaScopa(25));
                Assert.Equal(new[] { "0,3", "1,2" }, prese.Select(p => string.Join(",", p)));

                g.Tavolo(27, 14, 3);
                // The 7 di coppe at index 0 matches by punto, so the sum 14 + 3 (indices 1 and 2)
                // is not offered.
                prese = (List<int[]>)g.Call("scegli_daTerra", new CartaScopa(17));
                Assert.Equal(new[] { "0" }, prese.Select(p => string.Join(",", p)));

                // 27, 14 and 3 have punti 7, 4 and 3, and no subset of them sums to 9.
                Assert.Empty((List<int[]>)g.Call("scegli_daTerra", new CartaScopa(9)));
            }
        }

        [Fact]
        public void TrovaCartaLeavesNeitherDenariNorASevenWhereItCan()
        {
            using (var g = new Gioco(start: false))
            {
                var mano = Gioco.Carte(33, 7, 28);
                g.Set("manoPC", mano);
                // 33 is a denari and 7 is a seven, so index 2, the 8 di coppe, is chosen.
                Assert.Equal(2, g.Call("trovaCarta"));

                // With the 8 played, the denari at index 0 is left rather than the seven.
                mano[2].setManoG(true);
                Assert.Equal(0, g.Call("trovaCarta"));
            }
        }

        [Fact]
        public void PrimieraAddsTheBestCardOfEachSuit()
        {
            using (var g = new Gioco(start: false))
            {
                Mazzetto(g, "mazzettoGio", 7, 1, 16, 21, 22);
                Mazzetto(g, "mazzettoPC", 38, 39);
                // The argument 1 scores the player's pile into primieraGio and 2 the PC's into
                // primieraPC.
                g.Call("calcolaPrimiera", 1);
                g.Call("calcolaPrimiera", 2);
                // Best card per suit: 7 di bastoni 21, 6 di spade 18, asso di coppe 16.
                Assert.Equal(21 + 18 + 16, g.Get<int>("primieraGio"));
                Assert.Equal(10, g.Get<int>("primieraPC"));
            }
        }

        [Fact]
        public void TwentyCardsAndFiveDenariAreTiesThatScoreNothing()
        {
            using (var g = new Gioco(start: false))
            {
                // 16 to 35 is 20 cards, five of them denari (31 to 35), so both cards and denari
                // are tied; chisettebello 2 gives the PC the settebello.
                Mazzetto(g, "mazzettoGio", Enumerable.Range(16, 20).ToArray());
                g.Set("chisettebello", 2);
                g.Call("ContaMazzetto");
                Assert.Equal(0, g.Get<int>("puntiGio"));
                Assert.Equal(1, g.Get<int>("puntiPC"));
                Assert.Contains("Patta delle carte a lungo", g.Get<string>("finalResult"));
                Assert.Contains("Patta delle carte oro", g.Get<string>("finalResult"));

                // 15 to 36 gives the player 22 cards and six denari, and chisettebello 1 gives it
                // the settebello.
                Mazzetto(g, "mazzettoGio", Enumerable.Range(15, 22).ToArray());
                g.Set("chisettebello", 1);
                g.Call("ContaMazzetto");
                Assert.Equal(3, g.Get<int>("puntiGio"));
                Assert.Equal(1, g.Get<int>("puntiPC"));
            }
        }

        /// <summary>
        /// Fills a pile from slot 0 and clears the rest, flagging only the filled slots as in the
        /// pile.
        /// </summary>
        private static void Mazzetto(Gioco g, string campo, params int[] valori)
        {
            var mazzetto = g.Get<CartaScopa[]>(campo);
            for (int i = 0; i < mazzetto.Length; i++)
            {
                mazzetto[i] = new CartaScopa(i < valori.Length ? valori[i] : 0);
                mazzetto[i].setMazzetto(i < valori.Length);
            }
        }
    }
}
