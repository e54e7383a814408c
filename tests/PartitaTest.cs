/*
 * Plays through the parts of a match on a real form: the deal, leaving a card, capturing by value
 * or by sum, choosing among captures by key or by button, the PC's choice, scopa and its last-hand
 * exception, and a whole hand played to the end of the match. The table and the hands are placed
 * with Gioco.Tavolo and Set. A key or click then makes the player's move, the PC answers, and the
 * results are read from fields, picture boxes and spoken lines.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Scopa.Tests
{
    /// <summary>
    /// The parts of a match, each driven through Form1's own handlers from the player's first turn,
    /// with the table and the hands arranged where the shuffled deck would leave a case to chance.
    /// </summary>
    public class PartitaTest
    {
        // Card values: bastoni 1-10, spade 11-20, coppe 21-30, denari 31-40.
        private static CartaScopa[] ManoPCSenzaPrese => Gioco.Carte(30, 20, 29);

        [Fact]
        public void AHandDealsFortyDifferentCardsAndTheSidesLeadInTurn()
        {
            using (var g = new Gioco())
            {
                // The deck, both hands and the table together must hold each value from 1 to 40
                // exactly once.
                var carte = g.Get<List<CartaScopa>>("mazzo").Concat(g.Get<CartaScopa[]>("manoGio"))
                    .Concat(g.Get<CartaScopa[]>("manoPC")).Select(c => c.getValore()).Concat(g.SulTavolo());
                Assert.Equal(Enumerable.Range(1, 40), carte.OrderBy(v => v));
                Assert.Equal("1", g.Get<Label>("matchNrLbl").Text);
                Assert.Contains("partita numero 1", g.Said());
                // The player leads match 1, so the PC has not played yet.
                Assert.DoesNotContain(g.Get<CartaScopa[]>("manoPC"), c => c.getManoG());

                // Setting COMPLETAMATCH with input GIOCA and running mainLoop once closes the
                // match and starts the next.
                g.Set("state", "COMPLETAMATCH");
                g.Set("input", "GIOCA");
                g.Call("mainLoop");

                Assert.Equal("2", g.Get<Label>("matchNrLbl").Text);
                Assert.Contains("partita numero 2", g.Said());
                Assert.Equal("WAITFORPLAYER1", g.State);
                // In match 2 the PC leads, so exactly one of its cards has been played when the
                // player's turn comes.
                Assert.Single(g.Get<CartaScopa[]>("manoPC"), c => c.getManoG());
                Assert.Equal(30, g.Get<List<CartaScopa>>("mazzo").Count);
            }
        }

        [Fact]
        public void ACardThatCapturesNothingIsLeftOnTheTableAndItsSlotCannotBePlayedAgain()
        {
            using (var g = new Gioco())
            {
                // A 5 di spade (15) cannot take a lone 2, so it stays on the table.
                g.Tavolo(2);
                g.Set("manoGio", Gioco.Carte(15, 18, 19));
                g.Set("manoPC", ManoPCSenzaPrese);
                g.Said();

                // D1 plays hand slot 0. The PC's 10 and 9 find no sum either, so its 30 is left,
                // and the table lists newest first.
                g.Key(Keys.D1);

                Assert.Equal(new[] { "Hai giocato 5 di spade", "Lascia carta a terra" }, g.Said().Take(2));
                Assert.Equal(new[] { 30, 15, 2 }, g.SulTavolo());
                // indicemzGio counts the cards in the player's pile, still none.
                Assert.Equal(0, g.Get<int>("indicemzGio"));
                Assert.Equal("WAITFORPLAYER1", g.State);

                // NumPad1 aims at the now-empty slot 0, so nothing is played or said.
                g.Key(Keys.NumPad1);

                Assert.Empty(g.Said());
                Assert.Equal(new[] { 30, 15, 2 }, g.SulTavolo());
            }
        }

        [Fact]
        public void AClickedCardTakesTheTableCardOfItsValueBeforeAnySum()
        {
            using (var g = new Gioco())
            {
                // 17 is 7 di spade. The table offers 27 (7 di coppe) and also 14 + 3 (4 + 3 = 7).
                g.Tavolo(27, 14, 3);
                g.Set("manoGio", Gioco.Carte(17, 18, 19));
                g.Set("manoPC", ManoPCSenzaPrese);

                // Clicking gioPb01 plays hand slot 0, as D1 would.
                g.Click("gioPb01", "gioPb_Click");

                var mazzetto = g.Get<CartaScopa[]>("mazzettoGio");
                // The pile holds the taken card and then the card that took it.
                Assert.Equal(new[] { 27, 17 }, mazzetto.Take(g.Get<int>("indicemzGio")).Select(c => c.getValore()));
                Assert.Equal(new[] { 30, 14, 3 }, g.SulTavolo());
                Assert.Contains("Tu prendi", g.Said());
            }
        }

        [Fact]
        public void SeveralCapturesAreShownInTurnAndTheChosenOneIsTaken()
        {
            using (var g = new Gioco())
            {
                // 5 di coppe takes asso + 4 di coppe (worth 25, option 1) or 2 + 3 (worth 15, option 2).
                g.Tavolo(24, 13, 2, 1);
                g.Set("manoGio", Gioco.Carte(25, 35, 19));
                g.Set("manoPC", ManoPCSenzaPrese);
                g.Said();
                // With no choice pending, the right arrow does nothing.
                g.Key(Keys.Right);
                Assert.Empty(g.Said());
                Assert.Equal("WAITFORPLAYER1", g.State);

                // D1 plays the 25; two captures exist, so the game waits in WAITFORPLAYER2 for a
                // choice.
                g.Key(Keys.D1);

                Assert.Equal("WAITFORPLAYER2", g.State);
                // Skip(1) passes over the line naming the played card; option 1 is the one worth
                // more.
                Assert.Equal(new[] { "hai 2 opzioni di presa", "Opzione numero 1", "4 di coppe", "asso di bastoni" }, g.Said().Skip(1));
                // Red marks the table cards of the option shown: tablePb04 holds the asso, and
                // later tablePb02 holds the 3.
                Assert.Equal(Color.Red, g.Get<PictureBox>("tablePb04").BackColor);
                g.Key(Keys.Right);
                Assert.Equal(new[] { "Opzione numero 2", "3 di spade", "2 di bastoni" }, g.Said());
                Assert.Equal(Color.ForestGreen, g.Get<PictureBox>("tablePb04").BackColor);
                Assert.Equal(Color.Red, g.Get<PictureBox>("tablePb02").BackColor);
                // There are only two options, so D3 is ignored and the choice stays open.
                g.Key(Keys.D3);
                Assert.Equal("WAITFORPLAYER2", g.State);
                // Reading the hand meanwhile leaves its cards unclickable.
                g.Key(Keys.G | Keys.Control);
                Assert.False(g.Get<PictureBox>("gioPb02").Enabled);

                // D1 takes option 1: 24 and 1 join the played 25 in the pile, leaving 13 and 2
                // beside the PC's 30.
                g.Key(Keys.D1);

                Assert.Equal(new[] { 24, 1, 25 }, g.Get<CartaScopa[]>("mazzettoGio").Take(3).Select(c => c.getValore()));
                Assert.Equal(new[] { 30, 13, 2 }, g.SulTavolo());
                Assert.Equal("WAITFORPLAYER1", g.State);

                // The same choice by mouse: >> shows option 2, OK takes it.
                g.Tavolo(24, 13, 2, 1);
                // D2 plays the 35, another 5, which offers the same two captures; after >> and OK,
                // option 2's 13 and 2 are taken.
                g.Key(Keys.D2);
                g.Click("nextBtn", "nextBtn_Click");
                g.Click("okBtn", "okBtn_Click");

                Assert.Equal(new[] { 13, 2, 35 }, g.Get<CartaScopa[]>("mazzettoGio").Skip(3).Take(3).Select(c => c.getValore()));
                // Once the choice is made, the OK button is hidden.
                Assert.False(g.Get<Button>("okBtn").Visible);

                // Once chosen, a digit pressed while a new game's hand is read takes no option.
                g.Detto = t => { if (t == "Le tue carte") g.Form.BeginInvoke((MethodInvoker)(() => g.Key(Keys.D1))); };
                g.Said();
                // Ctrl+N deals again. The queued D1 arrives while the new hand is being read and
                // must not reuse the old choice.
                g.Key(Keys.N | Keys.Control);
                Assert.DoesNotContain("Tu prendi", g.Said());
                // The new game also empties the player's pile.
                Assert.Equal(0, g.Get<int>("indicemzGio"));
            }
        }

        [Fact]
        public void ThePCTakesTheCaptureWorthMostOrLeavesTheCardTrovaCartaPicks()
        {
            using (var g = new Gioco())
            {
                // 7 di coppe takes 1 + 6 (17), 5 di denari 1 + 4 (25), 10 di spade 6 + 4 (40).
                g.Tavolo(24, 16, 1);
                g.Set("manoGio", Gioco.Carte(9, 14, 12));
                g.Set("manoPC", Gioco.Carte(27, 35, 20));
                g.Said();

                // The player's 9 finds no 9 among 4, 6 and 1, so the PC answers with its 10 di
                // spade, the capture worth 40.
                g.Key(Keys.D1);

                Assert.Contains("PC gioca 10 di spade", g.Said());
                // The PC's pile holds the two taken cards and then its 20.
                Assert.Equal(new[] { 24, 16, 20 }, g.Get<CartaScopa[]>("mazzettoPC").Take(g.Get<int>("indicemzPC")).Select(c => c.getValore()));
                // The picture box of the PC's third slot is cleared once that card is played.
                Assert.Null(g.Get<PictureBox>("pCPb03").Image);
                Assert.Equal(new[] { 9, 1 }, g.SulTavolo());

                // Nothing to take: not the denari, not the 7, but the 8 di coppe is left.
                g.Set("manoPC", Gioco.Carte(7, 33, 28));
                g.Key(Keys.D2);

                Assert.Contains("PC gioca 8 di coppe e lascia la carta a terra", g.Said());
                // Newest first: the PC's 28, then the player's 14, then 9 and 1.
                Assert.Equal(new[] { 28, 14, 9, 1 }, g.SulTavolo());
            }
        }

        [Fact]
        public void ACaptureThatEmptiesTheTableIsAScopa()
        {
            using (var g = new Gioco())
            {
                // 15 on a lone 5 di bastoni clears the table.
                g.Tavolo(5);
                g.Set("manoGio", Gioco.Carte(15, 18, 19));

                g.Key(Keys.D1);

                Assert.Equal(1, g.Get<int>("nscopeGio"));
                Assert.NotNull(g.Get<PictureBox>("scopaGioPb").Image);
                Assert.Contains("Hai fatto scopa", g.Said());
            }
        }

        [Fact]
        public void TheLastPlayOfTheHandIsNoScopaEvenWhenItEmptiesTheTable()
        {
            using (var g = new Gioco())
            {
                // The last deal: the player gets 8, 9 and 3 di spade, the PC 8, 9 and 5 di coppe.
                // The PC takes the 8 and the 9, then its 5 takes the 2 and the 3 with the last card.
                g.Set("mazzo", Gioco.Carte(25, 29, 28, 13, 19, 18).ToList());
                // With ncarte at 34 and six cards in mazzo, the deal done in DISTRIBUISCI is the
                // last one, as the spoken Ultima mano confirms.
                g.Set("ncarte", 34);
                g.Tavolo(2);
                g.Set("state", "DISTRIBUISCI");
                g.Set("input", "GIOCA");
                var detto = new List<string>();
                // Collects every spoken line as it is written, because the whole hand runs across
                // several keys.
                g.Detto = detto.Add;
                g.Call("mainLoop");

                Assert.Contains("Ultima mano", detto);
                // The deck picture is cleared once mazzo is empty.
                Assert.Null(g.Get<PictureBox>("mazzoPb").Image);
                // D1 to D3 play the three dealt cards in turn, and the PC answers each.
                g.Key(Keys.D1);
                g.Key(Keys.D2);
                g.Key(Keys.D3);

                Assert.Contains("PC gioca 5 di coppe", detto);
                Assert.Contains("fine partita", detto);
                // The PC's last 5 empties the table, but that play is not scored as a scopa.
                Assert.DoesNotContain("PC ha fatto scopa", detto);
                Assert.DoesNotContain("una scopa fatta dal PC", detto);
            }
        }

        [Fact]
        public void AHandPlayedByKeysIsScoredAndElevenPointsEndTheMatch()
        {
            using (var g = new Gioco())
            {
                // Both sides start at 10, so the scores counted at the end of the hand pass 10 and
                // end the match.
                g.Set("puntiGio", 10);
                g.Set("puntiPC", 10);
                int carteNeiMazzetti = 0;
                var detto = new List<string>();
                g.Detto = t =>
                {
                    detto.Add(t);
                    // The piles are sampled when fine partita is spoken, before the next match
                    // clears them.
                    if (t == "fine partita") carteNeiMazzetti = g.Get<int>("indicemzGio") + g.Get<int>("indicemzPC");
                };

                // Plays until the next match starts: an open choice gets option 1, otherwise the
                // first unplayed hand slot is played.
                while (!detto.Contains("partita numero 1"))
                {
                    if (g.State == "WAITFORPLAYER2") g.Key(Keys.D1);
                    else g.Key(Keys.D1 + System.Array.FindIndex(g.Get<CartaScopa[]>("manoGio"), c => !c.getManoG()));
                }

                Assert.Equal(40, carteNeiMazzetti);
                // 19 and 22 are the lengths of the two spoken prefixes, so what remains is the
                // number.
                int gio = int.Parse(detto.Last(t => t.StartsWith("Il tuo punteggio è ")).Substring(19));
                int pc = int.Parse(detto.Last(t => t.StartsWith("Il punteggio del PC è ")).Substring(22));
                Assert.True(gio > 10 || pc > 10);
                Assert.Contains(gio > pc ? "Hai vinto!" : gio < pc ? "Ha vinto il PC" : "Partita patta", detto);
                // After the result is spoken, the scores and the match number start again for a
                // new match.
                Assert.Equal(0, g.Get<int>("puntiGio") + g.Get<int>("puntiPC"));
                Assert.Equal(1, g.Get<int>("partita"));
                Assert.Equal("WAITFORPLAYER1", g.State);
            }
        }
    }
}
