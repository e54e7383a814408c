/*
 * Starts a game with the intro turned on and reads back what the synthesizer wrote to the captured
 * output. The intro is spoken and play reaches the player's first turn with a full deal.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Scopa.Tests
{
    public class AvvioTest
    {
        [Fact]
        public void TheIntroIsSaidAndThePlayersFirstTurnIsReached()
        {
            using (var g = new Gioco(intro: true))
            {
                var detto = g.Said();
                Assert.Equal("Gioco della scopa con giocatore singolo contro PC", detto[0]);
                Assert.Equal("Control ACCA per help", detto[3]);
                Assert.Equal("Tocca a te", detto.Last());
                Assert.Equal("WAITFORPLAYER1", g.State);
                // The deal adds up to the whole deck: 4 on the table, 3 in each hand and 30 left
                // in mazzo make 40.
                Assert.Equal(4, g.SulTavolo().Length);
                // A slot flagged by getManoG is already played, so counting unflagged slots checks
                // that each side holds three cards.
                Assert.Equal(3, g.Get<CartaScopa[]>("manoGio").Count(c => !c.getManoG()));
                Assert.Equal(3, g.Get<CartaScopa[]>("manoPC").Count(c => !c.getManoG()));
                Assert.Equal(30, g.Get<List<CartaScopa>>("mazzo").Count);
            }
        }
    }
}
