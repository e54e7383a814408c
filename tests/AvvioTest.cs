using System.Linq;
using Xunit;

namespace Scopa.Tests
{
    public class AvvioTest
    {
        [Fact]
        public void ReachesThePlayersFirstTurn()
        {
            using (var g = new Gioco())
            {
                Assert.Equal("WAITFORPLAYER1", g.State);
                Assert.Equal(4, g.Get<CartaScopa[]>("carteTavolo").Count(c => c.getTerra()));
                Assert.Equal(3, g.Get<CartaScopa[]>("manoGio").Count(c => !c.getManoG()));
                Assert.Equal(3, g.Get<CartaScopa[]>("manoPC").Count(c => !c.getManoG()));
                Assert.Equal(30, g.Get<System.Collections.Generic.List<CartaScopa>>("mazzo").Count);
                Assert.Equal("Tocca a te", g.Said().Last());
            }
        }
    }
}
