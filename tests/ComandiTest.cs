/*
 * Drives a live Form1 through the Gioco helper with Control-key chords and menu clicks, and judges
 * each command by what the game speaks and by its form fields. The tests cover the silent fallback
 * when no Italian voice exists, reading the hand, the table and the score, toggling silent mode
 * and the intro, help, and how locked input and a new game interact. Gioco.Said drains the
 * captured output, so each assertion sees only what the keys just before it produced.
 */
using System.Windows.Forms;
using Xunit;

namespace Scopa.Tests
{
    /// <summary>
    /// The keyboard commands, the menus, the dialogs and silent mode, through a Form1 in this
    /// process, by its own ProcessCmdKey and menu items.
    /// </summary>
    public class ComandiTest
    {
        /// <summary>
        /// OR-ed with a letter key, as ProcessCmdKey receives a chord such as Control+S.
        /// </summary>
        private const Keys Ctrl = Keys.Control;

        [Fact]
        public void WithoutAnItalianVoiceTheGameGoesOnSilentAfterTheIntroDialog()
        {
            bool casellaSpuntata = false;
            // Registered before the game is built, because the intro dialog opens while Gioco's
            // constructor runs the start handler, and the idle hook must already be waiting to
            // inspect it and press OK.
            Gioco.AllaFinestra<messageForm>(f =>
            {
                var casella = (CheckBox)f.Controls.Find("doNotShowCB", true)[0];
                casellaSpuntata = casella.Visible && casella.Checked;
            });
            // An empty culture name gives the invariant culture, so the single installed voice is
            // not Italian and the game has no voice to speak with.
            using (var g = new Gioco(intro: true, cultura: ""))
            {
                var silenzioso = g.Get<CheckBox>("silentCB");
                Assert.True(casellaSpuntata);
                Assert.True(silenzioso.Checked);
                // The silent box is also disabled, which is why Ctrl+S below leaves it checked.
                Assert.False(silenzioso.Enabled);
                Assert.True(g.Get<CheckBox>("skipIntroCB").Checked);
                Assert.Equal("WAITFORPLAYER1", g.State);

                // Ctrl+S cannot clear silent mode here, while Ctrl+K still clears Skip Intro, and
                // the game stays quiet throughout.
                g.Key(Keys.S | Ctrl);
                g.Key(Keys.K | Ctrl);

                Assert.True(silenzioso.Checked);
                Assert.False(g.Get<CheckBox>("skipIntroCB").Checked);
                Assert.Empty(g.Said());
            }
        }

        [Fact]
        public void CtrlGTAndPSayTheHandTheTableAndTheScore()
        {
            using (var g = new Gioco())
            {
                // Said clears the captured output, so every later Said returns only what the next
                // key made the game speak.
                Assert.Equal("partita numero 1", g.Said()[0]);
                var mano = Gioco.Carte(1, 2, 23);
                // A slot flagged with setManoG is read as vuoto, so the player hears which
                // position is gone.
                mano[1].setManoG(true);
                g.Set("manoGio", mano);
                g.Key(Keys.G | Ctrl);
                Assert.Equal(new[] { "Le tue carte", "asso di bastoni", "vuoto", "3 di coppe" }, g.Said());

                // Called with no values, Tavolo empties every slot and sets the count to zero.
                g.Tavolo();
                g.Key(Keys.T | Ctrl);
                Assert.Equal(new[] { "Non ci sono carte in terra" }, g.Said());
                // Under the value ranges, 25 is 5 di coppe and 2 is 2 di bastoni, read in slot
                // order.
                g.Tavolo(25, 2);
                g.Key(Keys.T | Ctrl);
                Assert.Equal(new[] { "Carte in terra", "5 di coppe", "2 di bastoni" }, g.Said());

                // The fields are set directly, so Ctrl+P is shown to read them and also to refresh
                // both score labels.
                g.Set("puntiGio", 3);
                g.Set("puntiPC", 4);
                g.Key(Keys.P | Ctrl);
                Assert.Equal(new[] { "Il tuo punteggio è 3", "Il punteggio del PC è 4" }, g.Said());
                Assert.Equal("3", g.Get<Label>("puntiGioLbl").Text);
                Assert.Equal("4", g.Get<Label>("puntiPCLbl").Text);
            }
        }

        [Fact]
        public void CtrlSAndKSwitchSilentModeAndTheIntroAndSaySoUnlessSilent()
        {
            using (var g = new Gioco())
            {
                var silenzioso = g.Get<CheckBox>("silentCB");
                var salta = g.Get<CheckBox>("skipIntroCB");
                // Discards the opening lines, so the first assertion sees only the Ctrl+S
                // announcement.
                g.Said();

                g.Key(Keys.S | Ctrl);
                Assert.Equal(new[] { "Modalità silenziosa attivata" }, g.Said());
                Assert.True(silenzioso.Checked);
                g.Key(Keys.K | Ctrl);
                // With silent mode now on, Ctrl+K changes the box but speaks nothing.
                Assert.Empty(g.Said());
                Assert.False(salta.Checked);

                g.Key(Keys.S | Ctrl);
                Assert.Equal(new[] { "Modalità silenziosa disattivata" }, g.Said());
                Assert.False(silenzioso.Checked);
                // Skip Intro was cleared above, so this press checks it again and reports the
                // intro as off.
                g.Key(Keys.K | Ctrl);
                Assert.Equal(new[] { "Intro disattivata" }, g.Said());
                Assert.True(salta.Checked);
            }
        }

        [Fact]
        public void HelpIsSaidOrShownInItsDialog()
        {
            using (var g = new Gioco())
            {
                g.Said();
                g.Key(Keys.H | Ctrl);
                // Help is spoken as 13 lines: the first tells how to stop it and the last gives
                // the key for the version.
                var detto = g.Said();
                Assert.Equal(13, detto.Count);
                Assert.Equal("Premi Control per interrompere help", detto[0]);
                Assert.Equal("Control VI per la versione", detto[12]);

                bool casellaNascosta = false;
                // Opened from the menu, the help dialog hides the do-not-show box that the intro
                // dialog showed.
                Gioco.AllaFinestra<messageForm>(f => casellaNascosta = !f.Controls.Find("doNotShowCB", true)[0].Visible);
                g.Get<ToolStripMenuItem>("aiutoToolStripMenuItem").PerformClick();
                Assert.True(casellaNascosta);

                // In silent mode Ctrl+H opens the dialog instead of speaking; the idle hook
                // records that it opened and presses OK.
                g.Key(Keys.S | Ctrl);
                bool aperta = false;
                Gioco.AllaFinestra<messageForm>(f => aperta = true);
                g.Key(Keys.H | Ctrl);
                Assert.True(aperta);
            }
        }

        [Fact]
        public void WhileInputIsLockedOnlyCtrlNGetsThroughAndANewGameStartsAtZero()
        {
            using (var g = new Gioco())
            {
                g.Set("puntiGio", 5);
                g.Set("partita", 3);
                // With input locked, a digit and Ctrl+G are both ignored, as the empty Said and
                // the unchanged state show.
                g.Set("userInputAllowed", false);
                g.Said();
                g.Key(Keys.D1);
                g.Key(Keys.G | Ctrl);
                Assert.Empty(g.Said());
                Assert.Equal("WAITFORPLAYER1", g.State);
                // The hand left unplayed can't be clicked while the new one is dealt.
                bool cliccabile = false;
                // Detto runs as each line is written, so the second hand box's Enabled value is
                // sampled at the moment the new game announces its first match.
                g.Detto = t => { if (t == "partita numero 1") cliccabile = g.Get<PictureBox>("gioPb02").Enabled; };

                // Ctrl+N gets past the lock, zeroes the scores and the match number, and deals
                // again.
                g.Key(Keys.N | Ctrl);

                Assert.Equal(new[] { "Nuovo gioco", "partita numero 1" }, g.Said().GetRange(0, 2));
                Assert.Equal(0, g.Get<int>("puntiGio"));
                Assert.Equal("0", g.Get<Label>("puntiGioLbl").Text);
                Assert.False(cliccabile);
                Assert.Equal("WAITFORPLAYER1", g.State);

                g.Set("puntiPC", 7);
                g.Set("partita", 2);
                // The menu item takes the same path as Ctrl+N.
                g.Get<ToolStripMenuItem>("nuovoGiocoToolStripMenuItem").PerformClick();

                Assert.Equal(new[] { "Nuovo gioco", "partita numero 1" }, g.Said().GetRange(0, 2));
                Assert.Equal(0, g.Get<int>("puntiPC"));
                Assert.Equal(1, g.Get<int>("partita"));

                // Asked for during the PC's turn (the key read while it speaks), the new game waits
                // for that step: the PC has played no card of it when the player's turn comes.
                g.Tavolo(2);
                g.Set("manoGio", Gioco.Carte(15, 18, 19));
                // BeginInvoke queues Ctrl+N on the message loop, so it is handled while the PC's
                // turn is under way rather than inside the write callback.
                g.Detto = t => { if (t == "Tocca al PC") g.Form.BeginInvoke((MethodInvoker)(() => g.Key(Keys.N | Ctrl))); };
                // 5 di spade takes nothing from a lone 2, so the turn passes to the PC and its
                // announcement fires the queued new game.
                g.Key(Keys.D1);

                // No PC slot is marked played and four fresh cards lie on the table, so the PC
                // played nothing from the new deal.
                Assert.DoesNotContain(g.Get<CartaScopa[]>("manoPC"), c => c.getManoG());
                Assert.Equal(4, g.SulTavolo().Length);
                Assert.Equal("WAITFORPLAYER1", g.State);
            }
        }
    }
}
