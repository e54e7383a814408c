using Xunit;

namespace Scopa.Tests
{
    /// <summary>
    /// Quitting by Ctrl+Q, by Azioni → Esci and by closing the window, each in the built Scopa.exe:
    /// the settings go to scopaConfig.ini and the next start reads them back. The version is here
    /// too, since it is read from the program's own entry assembly, and Control on the intro, since
    /// only real keys take the path that Mono gives them while the game is speaking.
    /// </summary>
    public class UscitaTest
    {
        [Fact]
        public void CtrlQSaysGoodbyeAndSavesTheSettingsThatTheNextStartReads()
        {
            using (var scopa = new ScopaExe("SKIPINTRO=True\nnon una riga\nPIPPO=False\nSILENT=forse\n"))
            {
                scopa.Attendi("[voce] Tocca a te");
                Assert.DoesNotContain("[voce] Gioco della scopa con giocatore singolo contro PC", scopa.Righe);
                scopa.Tasti("ctrl+v");
                Assert.Contains("[voce] Scopa di Marco Bianchi e Paolo Verdi. versione 1punto0", scopa.Righe);
                scopa.Tasti("ctrl+k");
                scopa.Tasti("ctrl+q");

                Assert.Equal(0, scopa.Fine());
                Assert.Contains("[voce] Esci dal gioco", scopa.Righe);
                Assert.Equal("SILENT=False\nSKIPINTRO=False\n", System.IO.File.ReadAllText(ScopaExe.Ini));
            }
        }

        [Fact]
        public void TheVersionShowsByMenuAndKeyAndEsciQuitsInSilentMode()
        {
            using (var scopa = new ScopaExe("SILENT=True\nSKIPINTRO=True\n"))
            {
                scopa.Attendi("tocca al giocatore");
                scopa.Tasti("ctrl+v");
                string[] finestre = scopa.Finestre();
                Assert.Equal(2, finestre.Length);
                scopa.Tasti("Return", finestre[1]);
                Assert.Single(scopa.Finestre());
                // Without a window manager, keys do not come back to the window after a dialog;
                // the mouse does.
                scopa.Clic(110, 14);
                scopa.Clic(120, 62);
                finestre = scopa.Finestre();
                Assert.Equal(2, finestre.Length);
                scopa.Tasti("Return", finestre[1]);

                scopa.Clic(40, 14);
                scopa.Clic(60, 62);

                Assert.Equal(0, scopa.Fine());
                Assert.DoesNotContain(scopa.Righe, r => r.StartsWith("[voce] "));
                Assert.Equal("SILENT=True\nSKIPINTRO=True\n", System.IO.File.ReadAllText(ScopaExe.Ini));
            }
        }

        [Fact]
        public void ControlCutsTheIntroShortAndClosingTheWindowQuits()
        {
            using (var scopa = new ScopaExe(null))
            {
                scopa.Attendi("[voce] Gioco della scopa con giocatore singolo contro PC", 0);
                scopa.Tasti("ctrl");
                scopa.Attendi("[voce] Tocca a te");
                Assert.DoesNotContain("[voce] Control ACCA per help", scopa.Righe);

                scopa.Chiudi();

                Assert.Equal(0, scopa.Fine());
                Assert.Contains("[voce] Esci dal gioco", scopa.Righe);
                Assert.Equal("SILENT=False\nSKIPINTRO=False\n", System.IO.File.ReadAllText(ScopaExe.Ini));
            }
        }
    }
}
