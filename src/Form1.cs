/*
 * Runs a game of scopa, one player against the PC, in a Windows Forms window with spoken output
 * and keyboard play. A small state machine drives it: fsm pairs each State with the one Input it
 * accepts and a method name, mainLoop runs that method through CallMethod, and each method sets
 * the next state and input. The loop stops when input becomes WAIT and hands control back to the
 * message loop. A click, key or button then moves the state on and calls mainLoop again. The deck,
 * table, hands and capture piles are shared CartaScopa collections with fixed index conventions,
 * and screen and speech are refreshed on the UI thread through Application.DoEvents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Speech.Synthesis;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using PermutationsAndCombinations;
using Scopa.Properties;


namespace Scopa
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Tells mainLoop whether to go on: WAIT ends the loop and returns to the UI, and every
        /// other value lets the method of the current state run.
        /// </summary>
        private enum Input
        {
            GO,
            GIOCA,
            CONTA,
            SCEGLICARTA,
            SCEGLIDATERRA,
            NUOVAPARTITA,
            WAIT
        };

        /// <summary>
        /// Steps of a match. Each value is also the index of its entry in fsm, so the order here
        /// and the order of fsm must stay the same.
        /// </summary>
        private enum State
        {
            START,
            COMPLETAMATCH,
            DISTRIBUISCI,
            GIOINPUT1,
            GIOINPUT2,
            GIOCAPC,
            CONTEGGIO,
            NEWGAME,
            WAITFORPLAYER1,
            WAITFORPLAYER2,
            GIOINPUT1_CONT,
            GIOINPUT2_CONT
        };

        /// <summary>
        /// Binds one State and the single Input accepted in it to the name of the method that
        /// CallMethod runs for that pair.
        /// </summary>
        struct Entry
        {
            //this Structure defines the next state, its initialaze from an input

            public State Source;
            public Input Input;
            public string Func;
            public Entry(State source, Input input, string func)
            {
                Source = source;
                Input = input;
                Func = func;
            }
            /// <summary>
            /// True only when both parts equal the given pair. mainLoop ends the program when the
            /// entry found by state index does not match.
            /// </summary>
            public bool matches(State source, Input input)
            {
                return Source.Equals(source) && Input.Equals(input);
            }
        }

        /// <summary>
        /// Capacity of carteTavolo. ContaMazzetto also uses it as half of the 40-card deck, so a
        /// pile of more than 20 captured cards wins the carte point.
        /// </summary>
        private const int MAXCARTE = 20;
        /// <summary>
        /// Cards in the deck and the size of each capture pile. ncarte reaching this value means
        /// the deck is used up.
        /// </summary>
        private const int MAXMAZZO = 40;
        /// <summary>
        /// gio and pc mark a side in diritto, ultima_presa and chisettebello. In carteRimaste,
        /// ContaMazzetto and calcolaPrimiera, any value other than gio counts as the PC.
        /// </summary>
        private const int gio = 1;
        private const int pc = 2;
        /// <summary>
        /// Score that ends the game. contaPunti starts a new game once either side has 11 or more
        /// and otherwise plays another match.
        /// </summary>
        private const int Vpunti = 11;


                /// <summary>
                /// Current state and input. The methods run by mainLoop set both before they
                /// return, and event handlers set them before they call mainLoop again.
                /// </summary>
                State state;
                Input input;
                /// <summary>
                /// Looked up by (int)state rather than searched, so entry n must carry the State
                /// whose value is n. The two wait states map to "wait", but their WAIT input ends
                /// mainLoop before any dispatch.
                /// </summary>
                Entry[] fsm = new Entry[]
                 { 
                       new Entry(State.START,Input.GO, "start"),
                       new Entry(State.COMPLETAMATCH,Input.GIOCA, "completaMatch"),
                       new Entry(State.DISTRIBUISCI, Input.GIOCA, "distribuisci"),
                       new Entry(State.GIOINPUT1,Input.SCEGLICARTA, "GioInput1"),
                       new Entry(State.GIOINPUT2, Input.SCEGLIDATERRA, "GioInput2"),
                       new Entry(State.GIOCAPC, Input.GIOCA, "giocapc"),
                       new Entry(State.CONTEGGIO, Input.CONTA, "contaPunti"),
                       new Entry(State.NEWGAME, Input.GIOCA, "newGame"),
                       new Entry(State.WAITFORPLAYER1, Input.WAIT, "wait"),
                       new Entry(State.WAITFORPLAYER2, Input.WAIT, "wait"),
                       new Entry(State.GIOINPUT1_CONT, Input.GIOCA, "GioInput1_cont"),
                       new Entry(State.GIOINPUT2_CONT, Input.GIOCA, "GioInput2_cont"),
                 };




        /// <summary>
        /// Keys of the KEY=value lines in scopaConfig.ini, read in the constructor and written by
        /// quitApp.
        /// </summary>
        private const string INI_SILENT = "SILENT";
	    private const string INI_SKIPINTRO = "SKIPINTRO";
	    /// <summary>
	    /// Scope made in the current match, added to the points by ContaMazzetto.
	    /// </summary>
	    private int nscopeGio = 0;
	    private int nscopePC=0;
        /// <summary>
        /// Next free slot in each capture pile. completaMatch sets both back to 0 and refills the
        /// piles with CartaScopa(0) entries.
        /// </summary>
        private int indicemzGio = 0;
	    private int indicemzPC=0;
	    /// <summary>
	    /// Cards taken from the deck this match: 4 for the table, then 6 per deal, giving 10, 16,
	    /// 22, 28, 34 and 40. A value above 34 therefore means the last deal is being played.
	    /// </summary>
	    private int ncarte=0;
	    /// <summary>
	    /// Side of the latest capture. carteRimaste gives it the cards still on the table at the
	    /// end.
	    /// </summary>
	    private int ultima_presa=0;
		private int puntiGio=0;
		private int puntiPC=0;
		/// <summary>
		/// Primiera sums, filled by calcolaPrimiera just before contaPunti compares them.
		/// </summary>
		private int primieraGio=0;
		private int primieraPC=0;
		/// <summary>
		/// Zero-based hand slot of the card the player picked, from a click or a digit key.
		/// </summary>
		private int indiceGio=0;
		/// <summary>
		/// Match number within the game. Odd matches are led by the player and even ones by the PC.
		/// </summary>
		private int partita=0;
		/// <summary>
		/// Side that receives cards first and plays first in every deal of this match.
		/// </summary>
		private int diritto=0;
		/// <summary>
		/// Player's cards played in the current deal, reset by distribuisci. gestisciGiocata
		/// compares it with 3 to decide when the deal ends.
		/// </summary>
		private int carteInMano = 0;
		/// <summary>
		/// Side that captured the card whose getValore is 37, which is announced as settebello.
		/// </summary>
		private int chisettebello =0;
		/// <summary>
		/// Plays counted while ncarte is 40. The last deal has six plays, so ulsei is 6 on the
		/// final one and isScopa does not count a cleared table then.
		/// </summary>
		private int ulsei=0;

        private string AppPath;
	    private string ConfigFileName;

		/// <summary>
		/// Table slots. After compattaTavolo the cards on the table sit at the start with terra
		/// true, and the rest are CartaScopa(0) with terra false. scegli_daTerra relies on that
		/// order.
		/// </summary>
		private CartaScopa[] carteTavolo=new CartaScopa[MAXCARTE];
		private CartaScopa[] mazzettoGio = new CartaScopa[MAXMAZZO];
		private CartaScopa[] mazzettoPC = new CartaScopa[MAXMAZZO];
		private CartaScopa[] manoGio = new CartaScopa[3];
		private CartaScopa[] manoPC= new CartaScopa[3];
		/// <summary>
		/// Count of table cards. It is both the next free slot when a card is left on the table and
		/// the n passed to Comb.
		/// </summary>
		private int carteSuTavolo=0;
		/// <summary>
		/// Hand slot of the PC's card, set by gioca_PC and used to clear its box and show a scopa.
		/// </summary>
		private int indicePC= -1;
		private string finalResult = "";
		private CartaScopa cartaScelta = new CartaScopa(0);
		/// <summary>
		/// The deck. Its top card is the last element, so dealing reads and removes at Count-1.
		/// </summary>
		private List<CartaScopa> mazzo = new List<CartaScopa>();


        /// <summary>
        /// Index into possibiliPreseOpts of the option on show. It is -1 until the first
        /// showNextOption call moves it to 0.
        /// </summary>
        private int opzionePresa = 0;
	    /// <summary>
	    /// Capture options offered to the player when there is more than one, kept in the order
	    /// scegli_daTerra returned them.
	    /// </summary>
	    private List<int[]> possibiliPreseOpts = new List<int[]>();


        /// <summary>
        /// Player for short sound resources, replaced on every playSound call.
        /// </summary>
        private SoundPlayer audio;	 

        /// <summary>
        /// clipQueue carries the single clip of LoadAndPlayClip and is cleared on each call.
        /// stClipQueue holds a list of phrases that sayList speaks one clip at a time.
        /// </summary>
        private Queue<string> clipQueue = new Queue<string>();
		private Queue<string> stClipQueue = new Queue<string>();
		/// <summary>
		/// stopPlaying is raised by the Control key, but ProcessCmdKey sets it only while
		/// isStoppable is true. playM and sayList reset the flags after speaking.
		/// </summary>
		private bool stopPlaying = false;
        private bool isStoppable = false;

	

        /// <summary>
        /// Speech output. startTimer_Tick selects an Italian voice for it when one is installed.
        /// </summary>
        SpeechSynthesizer synth = new SpeechSynthesizer();


        /// <summary>
        /// Gates every key except Control, Ctrl+N and Ctrl+Q, and gates clicks on the hand.
        /// allowUserInput sets it together with the hand's picture boxes.
        /// </summary>
        private bool userInputAllowed = false;
        // Set while a move is being played (mainLoop, confermaPresa). A new game asked for
        // meanwhile waits in nuovoGiocoChiesto until mainLoop has finished the current step.
        private bool giocoInCorso = false;
        private bool nuovoGiocoChiesto = false;

		public Form1()
		{

            InitializeComponent();
            this.Closing += new CancelEventHandler(Window_Closing);
            // sistema i parametri
            AppPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
		    ConfigFileName=AppPath + "\\scopaConfig.ini";
		    // Each line is split at '='. Only lines with exactly two parts and a known key count,
		    // and a value that Boolean.Parse rejects leaves the check box as the designer set it.
		    // A file that cannot be read gives no lines.
		    if(File.Exists(ConfigFileName))
			{
			    string[] parameters=new string[0];
			    try
			    {
			        parameters = File.ReadAllLines(ConfigFileName, System.Text.Encoding.UTF8);
			    }
			    catch{}
			    for (int i=0;i<parameters.Length;i++)
			    {
			        string[] text = parameters[i].Split('=');
			        if(text.Length==2)
			        {
                        switch (text[0])
			            {
                                case INI_SILENT:
			                        try
			                        {
			                            silentCB.Checked = Boolean.Parse(text[1]);
			                        }
			                        catch{}
			                        break;
			                    case INI_SKIPINTRO:
			                        try
			                        {
			                            skipIntroCB.Checked = Boolean.Parse(text[1]);
			                        }
			                        catch{}
			                        break;
			            }
			        }
			    }
			}
            // The game start waits 500 ms so that the form is on screen before the voice lookup
            // and the intro. startTimer_Tick stops the timer on its first tick.
            startTimer.Enabled = true;
            startTimer.Interval = 500;
			startTimer.Start();
        }

        /// <summary>
        /// Runs state methods back to back until one leaves input at WAIT, then returns so the UI
        /// can take the next click or key. It is entered from startTimer_Tick, setNextStatus,
        /// confermaPresa and newGame, and giocoInCorso is true while it runs.
        /// </summary>
        private void mainLoop()
		{
		    giocoInCorso = true;
		    while (input!=Input.WAIT || nuovoGiocoChiesto)
		    {
		        // A new game asked for during a step is taken here, between two steps, instead of
		        // resetting the state while a step is running.
		        if (nuovoGiocoChiesto)
		        {
		            nuovoGiocoChiesto = false;
		            state = State.START;
		            input = Input.GO;
		        }
		        // Because fsm is indexed by state, this test fails only when input is not the one
		        // that state expects. The program then ends.
		        if (fsm[(int)state].matches(state, input))
		        {
		            CallMethod(fsm[(int)state].Func);
		        }
		        else
		        {
		            Console.WriteLine("Attenzione: coppia (state,input) non valida");
		            Environment.Exit(0);
		        }
		    }
		    giocoInCorso = false;

		}

		/// <summary>
		/// Maps the method names in fsm to calls. "newGame" runs start and not the newGame handler,
		/// so reaching NEWGAME resets the scores without cancelling speech.
		/// </summary>
		private void CallMethod(string method)
		{
		    switch (method)
		    {
		        case ("start"):
		            start();
		            break;
                case ("completaMatch"):
		            completaMatch();
		            break;
                case ("distribuisci"):
		            distribuisci();
		            break;
                case ("GioInput1"):
		            GioInput1();
		            break;
                case ("GioInput2"):
		            GioInput2();
		            break;
                case ("giocapc"):
		            GiocaPC();
		            break;
                case ("contaPunti"):
		            contaPunti();
		            break;
                case ("newGame"):
		            start();
		            break;
                case ("GioInput1_cont"):
		            GioInput1_cont();
		            break;
                case ("GioInput2_cont"):
		            GioInput2_cont();
		            break;
                case("wait"):
                    break;
                    
                default:
		            break;
		    }
		}



		/// <summary>
		/// Resets the game-wide values partita, puntiGio and puntiPC. The per-match values are
		/// reset by completaMatch, which comes next.
		/// </summary>
		private void start()
		{

		    Console.WriteLine("Gioco della Scopa (C) single player");
		    Console.WriteLine("Control-H per Help");
		    partita=0;
		    puntiGio=0;
		    puntiPC=0;
            avviaGrafica();
		    // The keys are let in now. The hand's picture boxes, which may still hold unplayed
		    // cards of the game left, stay disabled until GioInput1.
		    userInputAllowed = true;

		    state= State.COMPLETAMATCH;
		    input = Input.GIOCA;
		}



		/// <summary>
		/// Deals three cards to each side from the top of the deck, leader first, and then gives
		/// the turn to the leader.
		/// </summary>
		private void distribuisci()
		{
		    carteInMano=0;
		    Console.WriteLine("Distribuisco tre carte a giocatore e pc");
		    //distribuisco le carte
		    if (diritto==gio)//primo giocatore è il giocatore
		        {
		            for (int i=0;i<3;i++)
		                {
		                    manoGio[i]=mazzo[mazzo.Count()-1];	//prende la carta in alto
		                    mazzo.RemoveAt(mazzo.Count() - 1);	//la toglie dal mazzo
		                }
		            mostraManoGio();			//ne aggiorna la grafica
		            for (int i=0;i<3;i++)
		                {
		                    manoPC[i]=mazzo[mazzo.Count() - 1];
		                    mazzo.RemoveAt(mazzo.Count() - 1);
		                }
		            mostraManoPC();
		        }
	        else 
		        {
		            for (int i=0;i<3;i++)
		                {
		                    manoPC[i]=mazzo[mazzo.Count() - 1];
		                    mazzo.RemoveAt(mazzo.Count() - 1);
		                }
		            mostraManoPC();
		            for (int i=0;i<3;i++)
		                {
		                    manoGio[i]=mazzo[mazzo.Count() - 1];
		                    mazzo.RemoveAt(mazzo.Count() - 1);
		                }
		            mostraManoGio();
		        }
		    // ncarte after this deal is 10 for the first deal and 40 for the sixth. At 40 the deck
		    // image is removed and the last hand is announced.
		    ncarte += 6;
		    Console.WriteLine("Carte distribuite: "+ncarte);
		    if (ncarte==MAXMAZZO)
		        {
		            mazzoPb.Image=null;
		            Application.DoEvents();
		            LoadAndPlayClip("Ultima mano");
		            Console.WriteLine("Ultima mano");
		        }
		    mostraMazzo();
            Application.DoEvents();
            // Reads out the player's new hand. Passing false means a Control press cannot cut it
            // short.
            SayYourCards(false);
            if (diritto==gio)//primo di mano il giocatore
		    {
		        state= State.GIOINPUT1;
		        input= Input.SCEGLICARTA;
		    }
	        else//pc
		    {
		        state= State.GIOCAPC;
		        input= Input.GIOCA;
		    }
            Console.WriteLine("======================>Compatto 6");
            // Compacts and redraws the table and speaks its cards, also not stoppable. It runs
            // after the next state is set and does not change it.
            compattaTavolo(true, false);
		}
		
		/// <summary>
		/// Prepares one match: shuffle, number, leader, counters, an empty table and empty piles,
		/// and then four cards on the table.
		/// </summary>
		public void completaMatch()
		{
		    mostraMazzo();
		    // mazzo must hold the cards to deal at this point: four table cards and six deals take
		    // 40 from its end.
		    DeckShuffler.mescolaMazzo(ref mazzo);

		    // The parity test below makes match 1 the player's lead, match 2 the PC's, and so on.
		    partita++;
            matchNrLbl.Text = partita.ToString();
		    Console.WriteLine("partita numero " + partita);

            LoadAndPlayClip("partita numero " + partita);


            // ad ogni mano a chi tocca?
            if (partita % 2 == 0)
		    {
		        diritto=pc;		// tocca al pc
		    }
		    else
		    {
		        diritto=gio;		// tocca al giocatore
		    }

		    ulsei=0;
		    indicemzGio=0;
		    indicemzPC=0;
		    ultima_presa=0;
		    ncarte = 0;
		    nscopeGio = 0;
            nscopePC=0;
		    primieraGio=0;
		    primieraPC=0;
		    // Every slot gets a fresh CartaScopa(0), so later loops over all 20 table slots and 40
		    // pile slots can call getTerra and getMazzetto on each entry.
		    for (int i=0;i<MAXCARTE;i++)
		        {
		            carteTavolo[i]=new CartaScopa(0);
		        }
		    for (int i = 0; i < MAXMAZZO; i++)
		        {
		            mazzettoGio[i] = new CartaScopa(0);
		            mazzettoPC[i] = new CartaScopa(0);
		        }
		    Console.WriteLine("Metto le carte sul tavolo");
		    // The first four cards go face up on the table. compattaTavolo then sorts them and
		    // shows them without speaking.
		    for (int i = 0; i < 4; i++)                  //prende le prime 4
		        {
		            carteTavolo[i] = mazzo[mazzo.Count() - 1];
		            mazzo.RemoveAt(mazzo.Count() - 1);
		            carteTavolo[i].setTerra(true);
		        }
		    carteSuTavolo = 4;
		    ncarte += 4;
		    this.compattaTavolo(false, false);
		    state=State.DISTRIBUISCI;
		    input=Input.GIOCA;
		}


		/// <summary>
		/// Stops mainLoop at WAITFORPLAYER1 with the playable hand cards enabled. gioPb_Click or a
		/// digit key then calls setNextStatus to continue.
		/// </summary>
		public void GioInput1()
		{
		    //in attesa della scelta del gioatore se carta si o no, se si lo manda di stato se no carta no e rimane qui 
		    //attende che il giocatore scorra la mano
		    if (ncarte > 34)
		    {
		        // Counts the player's plays of the last deal toward ulsei, as explained at
		        // isScopa.
		        ulsei++;
		    }
		    state=State.WAITFORPLAYER1;
		    input=Input.WAIT;
		    Console.WriteLine("tocca al giocatore");
            LoadAndPlayClip("Tocca a te");
		    allowUserInput(true);
			//attende la scelta
		}

		/// <summary>
		/// Marks the picked card as played. mainLoop goes straight on to GioInput2 because the
		/// input is no longer WAIT.
		/// </summary>
		public void GioInput1_cont()
		{
		    //il giocatore ha scelto la carta da giocare senza verificare se esiste almeno una presa da terra
            allowUserInput(false);
		    var a = manoGio[indiceGio].getNomeCarta();
		    Console.WriteLine("Il giocatore ha scelto la carta "+a);
		    // setManoG(true) is what takes the card out of the hand: the hand views,
		    // allowUserInput and the digit keys all skip slots where getManoG is true.
		    manoGio[indiceGio].setManoG(true);
		    cartaScelta = manoGio[indiceGio];
		    state=State.GIOINPUT2;
		    input=Input.SCEGLIDATERRA;
		 }



		/// <summary>
		/// Finds the captures open to the played card and branches on how many there are: several
		/// wait for a choice, none leaves the card on the table, and one is carried out at once.
		/// </summary>
		public void GioInput2()
		{
            // verifica quali presa da terra sono possibili
            allowUserInput(false);
		    mostraCartaGiocataGio();		// evidenzia la carta giocata dal giocatore
		    // Counted here, before the capture, so gestisciGiocata sees a count that already
		    // includes this card.
		    carteInMano++;
		    List<int[]> presaOpts = scegli_daTerra(manoGio[indiceGio]);  // ricava le prese possibili
		    if (presaOpts.Count() > 1)
		    {
		        // mostra una presa in alternanza e chiede
		        possibiliPreseOpts = presaOpts;
                // Example with two options: opzionePresa becomes -1, showNextOption moves it to 0,
                // highlights option 1 and speaks its cards. Next cycles through the options, and
                // OK or a digit key calls confermaPresa.
                nextBtn.Visible = okBtn.Visible = true;        
                nextBtn.Invalidate();
                opzionePresa = -1;

                LoadAndPlayClip("hai "+presaOpts.Count().ToString()+" opzioni di presa");
                showNextOption();
                // Keys must reach ProcessCmdKey for the Right arrow and the digits, while the
                // hand's picture boxes stay disabled.
                userInputAllowed = true;
                state = State.WAITFORPLAYER2;
		        input = Input.WAIT;
		  
            }
		    else
		        if (presaOpts.Count() == 0)
		            // nessun presa possibile
		        {
		            Console.WriteLine("il giocatore lascia a terra la carta giocata");
                    LoadAndPlayClip("Lascia carta a terra");
		            // carteSuTavolo is the first free slot because the table was compacted after
		            // the last play. After the increment it equals the one-based number of the box
		            // that shows that slot.
		            carteTavolo[carteSuTavolo] = manoGio[indiceGio];
		            carteTavolo[carteSuTavolo].setTerra(true);		// la carta giocata ora e' a terra
		            carteSuTavolo++;
                    var pb1 = getPB("tablePb", carteSuTavolo);	// prendo la picturebox nella tavola
		            var pb2 = getPB("gioPb", indiceGio + 1);
		            pb1.Image = pb2.Image;					// mostro la carta
                    pb2.BorderStyle = BorderStyle.None;
                    Application.DoEvents();
		            // With null the handler skips the capture and only clears the hand box, checks
		            // for a scopa and picks the next state.
		            gestisciGiocata(null, true);
		        }
		        else
		        {
		            // c'e' una sola presa da terra, la esegue
		            gestisciGiocata(presaOpts[0], true);
		        }
		 }


        private void nextBtn_Click(object sender, EventArgs e)
        {
            showNextOption();
        }

        /// <summary>
        /// Moves to the next option and wraps from the last to the first, so three options go 0, 1,
        /// 2, 0. It then shows the option in red and speaks its number and cards.
        /// </summary>
        private void showNextOption()
        {
            opzionePresa++;
            if (opzionePresa == possibiliPreseOpts.Count()) opzionePresa = 0;
            nascondiPresa();
            LoadAndPlayClip("Opzione numero " + (opzionePresa+1).ToString());
		    mostraPresa(possibiliPreseOpts[opzionePresa]);
		    for (var i=0;i<possibiliPreseOpts[opzionePresa].Length;i++)
		    {
		        LoadAndPlayClip(carteTavolo[possibiliPreseOpts[opzionePresa][i]].getNomeCarta());
		    }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            confermaPresa();
        }

        /// <summary>
        /// Carries out the capture picked in opzionePresa and resumes mainLoop. giocoInCorso is
        /// raised first, so a new game asked for during the capture's speech waits for mainLoop.
        /// </summary>
        private void confermaPresa()
        {
            giocoInCorso = true;
            userInputAllowed = false;
            nextBtn.Visible = okBtn.Visible = false;
            nascondiPresa();
            gestisciGiocata(possibiliPreseOpts[opzionePresa], true);
            mainLoop();
        }

		/// <summary>
		/// Counts a played card, checks for a scopa and picks the next state. The three tests run
		/// in order and a later match replaces an earlier one; for example, carteInMano 3 with
		/// diritto gio ends at GIOCAPC.
		/// </summary>
		public void GioInput2_cont()
		{

		    Console.WriteLine("Il giocatore deve scegliere le carte a terra");
            // la carta giocata dal giocatore viene messa a terra e tutte le carte sul tavolo vengono compattate
		    carteInMano++;
		    scegli_daTerra(manoGio[indiceGio]);			// mette tutte le carte in terra


		    if (isScopa())
		    {
		        nscopeGio++;
		        mostraScopeGio();
		        Console.WriteLine("Il giocatore ha fatto scopa");
		    }

		    if ((carteInMano == 3) && (diritto == pc) && (ncarte < MAXMAZZO))
		    {
		        state=State.DISTRIBUISCI;
		        input=Input.GIOCA;
		    }


		    if (ncarte == MAXMAZZO && diritto==pc)
		    {
		        state=State.CONTEGGIO;
		        input=Input.CONTA;
		    }


		    if ((carteInMano <= 3 && diritto == gio) || (carteInMano < 3 && diritto == pc))
		    {
			    state=State.GIOCAPC;
			    input=Input.GIOCA;
		    }
		}

		/// <summary>
		/// Counts the PC's plays of the last deal toward ulsei and then plays the PC's card.
		/// </summary>
		private void GiocaPC()
		{
		    if (ncarte > 34) ulsei++;
		    Console.WriteLine("Ora gioca il pc");
            LoadAndPlayClip("Tocca al PC");
		    gioca_PC();

        }


		/// <summary>
		/// For each card still in the PC's hand it takes the first option from scegli_daTerra,
		/// which has the highest getValore total, and keeps the card whose total is largest. The
		/// strict comparison keeps the earlier card on a tie. If no card can capture, trovaCarta's
		/// card is left on the table.
		/// </summary>
		public void gioca_PC()
		{
             // non si sa quale carta verrà giocata. Lascia a terra la carta che fa minor punteggio
		    // o meglio non lascia a terra chi è primiera o settebello
		    int[] preseOttimali = null;
		    indicePC = -1;
		    int puntMaxTot = 0;
            for (int ic = 0; ic < 3; ic++)
            {
                if (!manoPC[ic].getManoG())
                {
                    var card = manoPC[ic];
                    var preseOpts = scegli_daTerra(card);		// identifica le prese possibili per ogni carta rimasta in mano al pc
                    if (preseOpts.Count() > 0)
                    {
                        var presa = preseOpts[0];
                        int puntMax = 0;
                        for (int ip = 0; ip < presa.Length; ip++)
                        {
                            puntMax += carteTavolo[presa[ip]].getValore();
                        }
                        if (puntMax > puntMaxTot)
                        {
                            puntMaxTot = puntMax;
                            preseOttimali = presa;
                            indicePC = ic;
                        }
                    }
                }
            }
            if (preseOttimali==null)
            {
                indicePC = trovaCarta();
                manoPC[indicePC].setManoG(true);            // fa sparire la carta dalla mano del pc
                cartaScelta = manoPC[indicePC];
                var a = manoPC[indicePC].getNomeCarta();
                Console.WriteLine("Il pc gioca " + a);
                Console.WriteLine("E il PC lascia la carta a terra");
                mostraCartaGiocataPC();
                // In silent mode the 2 s pause takes the place of the speech, so the played card
                // stays visible for a while.
                if (silentCB.Checked) System.Threading.Thread.Sleep(2000); else LoadAndPlayClip("PC gioca "+a+" e lascia la carta a terra");

                // The card goes into the first free slot, and carteSuTavolo after the increment
                // names its box, as in GioInput2.
                carteTavolo[carteSuTavolo] = manoPC[indicePC];
                carteTavolo[carteSuTavolo].setTerra(true);
                carteSuTavolo++;
                var pb1 = getPB("tablePb", carteSuTavolo);
                var pb2 = getPB("pCPb", indicePC + 1);
                try
                {
                    pb1.Image = pb2.Image;
                }
                catch { }
                Application.DoEvents();
                gestisciGiocata(null, false);
            }
            else
            {
                manoPC[indicePC].setManoG(true);            // fa sparire la carta dalla mano del pc
                cartaScelta = manoPC[indicePC];
                string a = manoPC[indicePC].getNomeCarta();
                Console.WriteLine("Il pc gioca " + a);
                mostraCartaGiocataPC();
                LoadAndPlayClip("PC gioca " + a);
                // In silent mode playM drops the clip above, so only this pause remains.
                if (silentCB.Checked) System.Threading.Thread.Sleep(2000);
                gestisciGiocata(preseOttimali, false);
            }


        }



		/// <summary>
		/// A cleared table is a scopa except on the last play of the match, when ulsei is 6. It
		/// counts only terra flags, so calling it before or after compattaTavolo gives the same
		/// result.
		/// </summary>
		public bool isScopa()
		{
		    bool a = false;
		    int i = 0;

            //conta quante carte ci sono sul tavolo. Se il tavolo viene pulito e non si è all'ultima mano -> scopa
            i=quanteCarteTerra();
		    if ((ulsei != 6) && (i == 0))
		    {
		        a=true;
		    }
		    return a;
		}




		/// <summary>
		/// Packs the table cards into the first slots and clears the rest. swapOro then reorders
		/// them, and mostraTerra redraws them and, if asked, speaks them.
		/// </summary>
		private void compattaTavolo(bool sayCarteInTerra, bool canBeStopped)
		{

		    //Mette tutte le carte in terra all'inizio di carteTavolo, le carte fuori terra vengono messe
		    //nelle posizioni successive e terra=false
		    var localCarte=new CartaScopa[MAXCARTE];
		    int i = 0;
		    // Example: cards in slots 0, 2 and 5 end up in slots 0, 1 and 2, keeping their
		    // relative order.
		    for (int c = 0; c < MAXCARTE; c++)
		    {
		        if (carteTavolo[c].getTerra())
		        {
		            localCarte[i] = carteTavolo[c];
		            i++;
		        }
		    }
		    int maxcarteintavola = i;
		    for (int c = 0; c < maxcarteintavola; c++)
		    {
		        carteTavolo[c] = localCarte[c];
		        carteTavolo[c].setTerra(true);
		    }
		    for (int c = maxcarteintavola; c < MAXCARTE; c++)
		    {
		        carteTavolo[c] = new CartaScopa(0);
		        carteTavolo[c].setTerra(false);
		    }
            swapOro();
            mostraTerra(sayCarteInTerra, canBeStopped);

		}



		/// <summary>
		/// Scores scope, settebello, carte and oro from the player's pile alone, since whatever the
		/// player lacks of the 40 cards belongs to the PC. Points go to puntiGio and puntiPC, and
		/// each result is appended to finalResult.
		/// </summary>
		private void ContaMazzetto()
		{
		    int carte=0;
		    int oro=0;

		    finalResult= "";
		    Console.WriteLine("scope fatte dal giocatore " + nscopeGio);
		    finalResult = finalResult + "Scope fatte dal giocatore: "+nscopeGio + "\n";
		    if (nscopeGio > 0)
		    {
		        if (nscopeGio == 1)
		            LoadAndPlayClip("una scopa fatta dal giocatore");
		        else
		            LoadAndPlayClip(nscopeGio.ToString() + " scope fatte dal giocatore");
             }

            puntiGio += nscopeGio;
		    Console.WriteLine("scope fatte dal pc : " + nscopePC);
		    finalResult = finalResult +"Scope fatte dal pc : " + nscopePC + "\n";
		    if (nscopePC > 0)
		    {
		        if (nscopePC == 1)
		            LoadAndPlayClip("una scopa fatta dal PC");
		        else
		            LoadAndPlayClip(nscopePC.ToString() + " scope fatte dal PC");

		   }
		    puntiPC += nscopePC;

            // carte counts the captured cards and oro those where getOro is true. Example: 23
            // cards give the player the carte point, 17 give it to the PC, and 20 is a tie; oro is
            // judged the same way against 5.
            for (int c = 0; c < MAXMAZZO; c++)
		        {
		            if (mazzettoGio[c].getMazzetto())
		                {
		                    carte++;
		            }
		            if (mazzettoGio[c].getOro())
		                {
			                oro++;
		                }
                }
		    finalResult += "Settebello fatto da ";
		    finalResult = finalResult + (chisettebello == gio ? "giocatore" : "PC") + "\n";

            // Any value other than gio is credited to the PC, so exactly one side always gets the
            // settebello point.
            if (chisettebello==gio)
		        {
		            Console.WriteLine("settebello fatto dal giocatore");
		            LoadAndPlayClip("settebello fatto dal giocatore");
		            puntiGio++;
		        }
	        else
		        {
		            Console.WriteLine("settebello fatto dal pc");
		            LoadAndPlayClip("settebello fatto dal PC");
		            puntiPC++;
		    }
		    if (carte > MAXCARTE)
		        {
		            puntiGio++;
		            Console.WriteLine("carte a lungo fatte dal giocatore");
		            finalResult += "Carte a lungo fatte dal giocatore\n";
		            LoadAndPlayClip("carte a lungo fatte dal giocatore");
		    }
		    if (carte < MAXCARTE)
		        {
		            puntiPC++;
		            Console.WriteLine("carte a lungo fatte dal pc");
		            finalResult += "Carte a lungo fatte dal PC\n";
                    LoadAndPlayClip("carte a lungo fatte dal PC");

		        }
		    if (carte == MAXCARTE)
		        {
		            Console.WriteLine("patta delle carte a lungo");
                    finalResult += "Patta delle carte a lungo\n";
                    LoadAndPlayClip("patta delle carte a lungo");
		            
		        }
		    if (oro > 5)
		        {
		            puntiGio++;
		            Console.WriteLine("carte oro fatte dal giocatore");
		            finalResult += "Carte oro fatte dal giocatore\n";
		            LoadAndPlayClip("carte oro fatte dal giocatore");
		        }
		    if (oro < 5)
		        {
		            puntiPC++;
		            Console.WriteLine("carte oro fatte dal pc");
		            finalResult += "Carte oro fatte dal PC\n";
		            LoadAndPlayClip("carte oro fatte dal pc");
		            
                 }
		    if (oro == 5)
		        {
		            Console.WriteLine("patta carte oro");
		            finalResult += "Patta delle carte oro\n";
		            LoadAndPlayClip("patta carte oro");
		            

                }
        }


        /// <summary>
        /// Computes the primiera score of a pile. chi is gio for the player's pile and anything else
        /// for the PC's. Each punto maps to a fixed weight: 7 is 21, 6 is 18, 1 is 16, 5 is 15, 4
        /// is 14, 3 is 13, 2 is 12, and 8, 9 and 10 are 10.
        /// </summary>
        private void calcolaPrimiera(int chi)
		{
		    // Copies the chosen pile into c, so that one loop serves both sides.
		    var c = new CartaScopa[MAXMAZZO];
		    for (int e=0;e<MAXMAZZO;e++)
		        {
		            c[e] = new CartaScopa(0);
		        }
		    // One weight array per suit. A zero means that rank is absent from the pile.
		    int[] pesiBastoni = new int[10];
		    int[] pesiSpade = new int[10];
		    int[] pesiCoppe = new int[10];
		    int[] pesiDenari = new int[10];
		    if (chi==gio)
		        {
		            for (int e=0;e<MAXMAZZO;e++)
		                {
		                    c[e]= mazzettoGio[e];
		                }
		        }
		    else
		        {
		            for (int e=0;e<MAXMAZZO;e++)
		                {
		                    c[e]=mazzettoPC[e];
		                }
		        }
		    for (int e=0;e<10;e++) 
		        {
		            pesiBastoni[e]=0;
		            pesiSpade[e]=0;
		            pesiCoppe[e]=0;
		            pesiDenari[e]=0;
		        }
		    // Each suit records only whether a rank is present, with one fixed slot per rank. A
		    // second card of the same rank just writes the same weight again.
		    for (int e=0;e<MAXMAZZO;e++)
		        {

		            if ((c[e].getMazzetto() && c[e].getSeme() == Seme.bastoni))
		                {
		                    if (c[e].getPunto() == 7)
		                        {
		                            pesiBastoni[0] = 21;
		                        }
		                    if (c[e].getPunto() == 6)
		                        {
		                            pesiBastoni[1] = 18;
		                        }
		                    if (c[e].getPunto() == 1)
		                        {
		                            pesiBastoni[2] = 16;
		                        }
		                    if (c[e].getPunto() == 5)
		                        {
		                            pesiBastoni[3] = 15;
		                        }
		                    if (c[e].getPunto() == 4)
		                        {
		                            pesiBastoni[4] = 14;
		                        }
		                    if (c[e].getPunto() == 3)
		                        {
		                            pesiBastoni[5] = 13;
		                        }
		                    if (c[e].getPunto() == 2)
		                        {
		                            pesiBastoni[6] = 12;
		                        }
		                    if (c[e].getPunto() == 8)
		                        {
		                            pesiBastoni[7] = 10;
		                        }
		                    if (c[e].getPunto() == 9)
		                        {
		                            pesiBastoni[8] = 10;
		                        }
		                    if (c[e].getPunto() == 10)
		                        {
		                            pesiBastoni[9] = 10;
		                        }

		            }

		            if ((c[e].getMazzetto() && c[e].getSeme() == Seme.spade))
		                {
		                    if (c[e].getPunto() == 7)
		                        {
		                            pesiSpade[0] = 21;
		                        }
		                    if (c[e].getPunto() == 6)
		                        {
		                            pesiSpade[1] = 18;
		                        }
		                    if (c[e].getPunto() == 1)
		                        {
		                            pesiSpade[2] = 16;
		                        }
		                    if (c[e].getPunto() == 5)
		                        {
		                            pesiSpade[3] = 15;
		                        }
		                    if (c[e].getPunto() == 4)
		                        {
		                            pesiSpade[4] = 14;
		                        }
		                    if (c[e].getPunto() == 3)
		                        {
		                            pesiSpade[5] = 13;
		                        }
		                    if (c[e].getPunto() == 2)
		                        {
		                            pesiSpade[6] = 12;
		                        }
		                    if (c[e].getPunto() == 8)
		                        {
		                            pesiSpade[7] = 10;
		                        }
		                    if (c[e].getPunto() == 9)
		                        {
		                            pesiSpade[8] = 10;
		                        }
		                    if (c[e].getPunto() == 10)
		                        {
		                            pesiSpade[9] = 10;
		                        }
		            }
		            if ((c[e].getMazzetto() && c[e].getSeme() == Seme.coppe))
		                {
		                    if (c[e].getPunto() == 7)
		                        {
		                            pesiCoppe[0] = 21;
		                        }
		                    if (c[e].getPunto() == 6)
		                        {
		                            pesiCoppe[1] = 18;
		                        }
		                    if (c[e].getPunto() == 1)
		                        {
		                            pesiCoppe[2] = 16;
		                        }
		                    if (c[e].getPunto() == 5)
		                        {
		                            pesiCoppe[3] = 15;
		                        }
		                    if (c[e].getPunto() == 4)
		                        {
		                            pesiCoppe[4] = 14;
		                        }
		                    if (c[e].getPunto() == 3)
		                        {
		                            pesiCoppe[5] = 13;
		                        }
		                    if (c[e].getPunto() == 2)
		                        {
		                            pesiCoppe[6] = 12;
		                        }
		                    if (c[e].getPunto() == 8)
		                        {
		                            pesiCoppe[7] = 10;
		                        }
		                    if (c[e].getPunto() == 9)
		                        {
		                            pesiCoppe[8] = 10;
		                        }
		                    if (c[e].getPunto() == 10)
		                        {
		                            pesiCoppe[9] = 10;
		                        }
		            }
		            if ((c[e].getMazzetto() && c[e].getSeme() == Seme.denari))
		                {
		                    if (c[e].getPunto() == 7)
		                        {
		                            pesiDenari[0] = 21;
		                        }
		                    if (c[e].getPunto() == 6)
		                        {
		                            pesiDenari[1] = 18;
		                        }
		                    if (c[e].getPunto() == 1)
		                        {
		                            pesiDenari[2] = 16;
		                        }
		                    if (c[e].getPunto() == 5)
		                        {
		                            pesiDenari[3] = 15;
		                        }
		                    if (c[e].getPunto() == 4)
		                        {
		                            pesiDenari[4] = 14;
		                        }
		                    if (c[e].getPunto() == 3)
		                        {
		                            pesiDenari[5] = 13;
		                        }
		                    if (c[e].getPunto() == 2)
		                        {
		                            pesiDenari[6] = 12;
		                        }
		                    if (c[e].getPunto() == 8)
		                        {
		                            pesiDenari[7] = 10;
		                        }
		                    if (c[e].getPunto() == 9)
		                        {
		                            pesiDenari[8] = 10;
		                        }
		                    if (c[e].getPunto() == 10)
		                        {
		                            pesiDenari[9] = 10;
		                        }
		            }
		    }
		    // Sorting from high to low puts each suit's best weight at index 0. Example: 7 of
		    // bastoni, 6 and 1 of spade, no coppe and 5 of denari give 21 + 18 + 0 + 15 = 54; a
		    // missing suit adds 0.
		    Array.Sort(pesiBastoni, (int a, int b) => b.CompareTo(a));
		    Array.Sort(pesiSpade, (int a, int b) => b.CompareTo(a));
		    Array.Sort(pesiCoppe, (int a, int b) => b.CompareTo(a));
		    Array.Sort(pesiDenari, (int a, int b) => b.CompareTo(a));
		    if (chi==gio)
		        {
		            primieraGio=pesiBastoni[0]+pesiSpade[0]+pesiCoppe[0]+pesiDenari[0];
		        }
	        else
		        {
		            primieraPC=pesiBastoni[0]+pesiSpade[0]+pesiCoppe[0]+pesiDenari[0];
		        }
		}



		/// <summary>
		/// Closes a match: gives away the table cards, scores the piles and primiera, shows the
		/// totals, and then chooses another match or a new game.
		/// </summary>
		private void  contaPunti()
		{
            // fa il conteggio del punteggio
		    Console.WriteLine("Calcolo del punteggio");

		    // Must run before ContaMazzetto and calcolaPrimiera, so that the leftover cards, and a
		    // settebello among them, are counted.
		    carteRimaste();					// assegna le carte rimaste che non sono state catturate
            LoadAndPlayClip("fine partita");
		    mostraCarterimasteRimosse();		// toglie dalla grafica le carte rimaste che non sono state catturate
		    ContaMazzetto();				//conta il punteggio di scope, settebello, carte a lungo e carte oro
		    calcolaPrimiera(gio);
		    calcolaPrimiera(pc);
		    // A tie in primiera gives no point to either side.
		    if (primieraGio>primieraPC)
		        {
		            puntiGio++;
		            finalResult += "Primiera fatta da giocatore\n";
		            Console.WriteLine("primiera fatta da giocatore con "+primieraGio) ;
		            LoadAndPlayClip("primiera fatta da giocatore con "+primieraGio);
		        }
	        if (primieraPC > primieraGio)
		        {
		            puntiPC++;
		            finalResult += "Primiera fatta da PC\n";
		            Console.WriteLine("primiera fatta dal pc con "+primieraPC);
                    LoadAndPlayClip("primiera fatta dal pc con " + primieraPC);
		   }
		    if (primieraGio == primieraPC)
		        {
		            finalResult += "Primiera patta\n";
		            Console.WriteLine("primiera patta");
		            LoadAndPlayClip("primiera patta");
		        }
		    finalResult += "\nRisultato finale della mano\n";
		    finalResult = finalResult +"Punti giocatore :" + puntiGio +"\n";
		    finalResult = finalResult + "Punti PC :"+puntiPC + "\n";
		    Console.WriteLine("Risultato finale della mano");
		    Console.WriteLine("punti giocatore " + puntiGio);
		    Console.WriteLine("punti pc " + puntiPC);
		    mostraPunteggio();
		  
	        // These three results test for more than 10, which for whole points is the same as
	        // reaching Vpunti. Equal totals of 11 or more are announced as a tie.
	        if ((puntiGio > puntiPC) && (puntiGio > 10))
		        {
		            finalResult += "\nHai vinto";
		            LoadAndPlayClip("Hai vinto!");

                }
		    if ((puntiGio == puntiPC) && (puntiGio > 10))
		        {
		            finalResult += "\nPartita patta";
		            LoadAndPlayClip("Partita patta");
		        }
	   if ((puntiPC > puntiGio) && (puntiPC > 10))
		    {
		            finalResult += "\nHa vinto il PC";
		            LoadAndPlayClip("Ha vinto il PC");
                }
            // In silent mode the spoken results are dropped, so the summary is shown in a message
            // box instead.
            if (silentCB.Checked) MessageBox.Show(finalResult);

		    // Example: 7 to 9 plays another match and keeps the totals. 11 to 8 goes to NEWGAME,
		    // whose method is start, which sets both totals back to zero.
		    if (puntiGio < Vpunti && puntiPC < Vpunti)
		        {
		            scopaGioPb.Image = scopaPcPb.Image = mazzettoGioPb.Image = mazzettoPcPb.Image = null;
                    state = State.COMPLETAMATCH;
		            input = Input.GIOCA;
		        }
		    else
		        {

		            state = State.NEWGAME;
		            input = Input.GIOCA;
		        }
		}


		/// <summary>
		/// At the end of a hand, the cards still on the table go to whoever made the last capture.
		/// ultima_presa is gio for the player and pc for the PC.
		/// </summary>
		private void carteRimaste()
		{
		    int jj = 0;

		    for (int ii=0;ii<MAXCARTE;ii++)
		    {
		        if (carteTavolo[ii].getTerra())
		        {
		            jj++;
		        }
		    }
		    if (jj == 0)
		    {
		        Console.WriteLine("Non ci sono carte a terra");
		    }
            else

		    {
		        if (ultima_presa == gio)
                {
                    Console.WriteLine("Ultime carte prese dal giocatore");
                    LoadAndPlayClip("Ultime carte prese dal giocatore");
                }
                else
                    {
		            Console.WriteLine("Ultime carte prese dal pc");
                    LoadAndPlayClip("Ultime carte prese dal pc");
                }

                if (jj > 0)
                {
                    for (int ii = 0; ii < MAXCARTE; ii++)
                    {
                        if (carteTavolo[ii].getTerra())
                        {
                            LoadAndPlayClip(carteTavolo[ii].getNomeCarta());

                            // Any ultima_presa other than gio, including the 0 set by
                            // completaMatch when nobody has captured, sends the cards to the PC.
                            if (ultima_presa == gio)
                            {
                                mazzettoGio[indicemzGio] = carteTavolo[ii];

                                if (carteTavolo[ii].getValore() == 37)
                                {
                                    chisettebello = gio;
                                    LoadAndPlayClip("settebello");
                                }
                                mazzettoGio[indicemzGio].setMazzetto(true);
                                carteTavolo[ii].setTerra(false);
                                indicemzGio++;
                            }
                            else
                            {
                                if (carteTavolo[ii].getValore() == 37)
                                {
                                    chisettebello = pc;
                                    LoadAndPlayClip("settebello");
                                }
                                mazzettoPC[indicemzPC] = carteTavolo[ii];
                                mazzettoPC[indicemzPC].setMazzetto(true);
                                carteTavolo[ii].setTerra(false);
                                indicemzPC++;
                            }
                        }
                    }
                }
            }
		}


		/// <summary>
		/// Console-only listing of the table slots with terra set. The count in ii is used to
		/// report an empty table.
		/// </summary>
		private void viewTerra()
		{
		    var a = string.Empty;
		    int ii=0;
			//questa funzione serve solo a ricordare le carte a terra

		    Console.WriteLine("ricordo le carte a terra");
		    for (int i = 0; i < MAXCARTE; i++)
		        {
		            if (carteTavolo[i].getTerra())
		            {
		                ii++;
		                a = String.Empty;
                        carteTavolo[i].getNomeCarta();
		                Console.WriteLine("carta " + a);
		                Console.WriteLine("in posizione " + a);
                    }
		        }
		    if (ii == 0)
		    {
		        Console.WriteLine("Non ci sono carte a terra");
		    }
        }

		/// <summary>
		/// Console-only listing of the unplayed hand slots with their one-based positions.
		/// </summary>
		private void viewManoG()
		{
		    var a = String.Empty;

		    /* solo per ricordare le carte in mano al giocatore */
		    Console.WriteLine("Ricordo le carte in mano al giocatore");
		    for (int i=0;i<3;i++)
		    {
		        if (!manoGio[i].getManoG())
		        {
		            a=String.Empty;
		            manoGio[i].getNomeCarta();
		            Console.WriteLine("carta "+a);
		            Console.WriteLine("in posizione "+(i+1));
		         }
		    }

		}

		/// <summary>
		/// Used by gioca_PC when no card can capture. It returns the first unplayed card that is
		/// neither denari nor a 7, else the first unplayed card, else 0. Example: 7 of coppe, 3 of
		/// denari and 5 of spade give slot 2.
		/// </summary>
		private int trovaCarta()
		{
		    int carta=0; 
            Seme semeDiInizio= Seme.denari;
            /* il pc non ha saggiamente individuato la carta da giocare per cui cerca la prima carta non di denari o meglio non il sette di denari*/
		    for (int i=0;i<3;i++)
		    {
		        if (!(manoPC[i].getManoG()))
		        {
		            if ((manoPC[i].getSeme()!=semeDiInizio) && (manoPC[i].getPunto()!=7))
		            {
		                return i;
		            }
		        }
		    }
		    for (int i=0;i<3;i++)
		    {
		        if (!(manoPC[i].getManoG()))
                    {
		            carta=i;			// così non avendo trovato non di denari o il sette butta la prima carta che trova
		            break;
		        }
		    }

		    return carta;
		}


		/// <summary>
		/// Takes off the table every slot whose getValore equals that of c, not only the first one.
		/// </summary>
		private void cercaCartaTerra(CartaScopa c)
		{
			//cerca tra le carte a terra quella identificata da c e le fa coincidere
		    var appo = String.Empty;

		    for (int ii=0;ii<MAXCARTE;ii++)
		    {
		        if (carteTavolo[ii].getValore()==c.getValore())
		        {
		            carteTavolo[ii].setTerra(false);
		            appo=String.Empty;
		            Console.WriteLine("presa carta da terra "+appo);
		        }
		    }
		}

		/// <summary>
		/// Rebuilds the table as new CartaScopa objects made from the values of its cards, sorted
		/// from high to low getValore. It relies on compattaTavolo having put the table cards
		/// first, so the nonzero sorted values line up with slots whose terra is still set.
		/// </summary>
		private void swapOro()
		{
		    var localCarte=new CartaScopa[MAXCARTE];
		    int[] localCarteInt=new int[MAXCARTE];
		    for (int i=0;i<MAXCARTE;i++)
		    {
		        localCarteInt[i]=0;
		    }
		    for (int i=0;i<MAXCARTE;i++)
		    {	//cerca le carte a terra per metterle all'inizio
		        if (carteTavolo[i].getTerra())
		        {
		            localCarteInt[i]=carteTavolo[i].getValore();
		        }
		    }
		    // Example: values 12, 37 and 5 followed by zeros become 37, 12, 5 and the zeros.
		    Array.Sort(localCarteInt, (int a, int b) => b.CompareTo(a));
		    for (int i=0;i<MAXCARTE;i++)
		    {
		        localCarte[i]=new CartaScopa(localCarteInt[i]);
		        // Only slots holding a nonzero value that were on the table get terra set again.
		        if((localCarteInt[i]> 0) & (carteTavolo[i].getTerra()))
		        {
		            localCarte[i].setTerra(true);
		            localCarte[i].setManoG(true);
		        }
		    }
		    for (int i=0;i<MAXCARTE;i++)
		    {
		        carteTavolo[i]=localCarte[i];
		    }
		}

		/// <summary>
		/// Console-only score report. With both scores at zero it says that no score is available
		/// yet.
		/// </summary>
		private void dimmiPunteggio()
		{
		    Console.WriteLine("Punteggio");
		    if (puntiGio==0 && puntiPC==0)
		    {
		        Console.WriteLine("Partita numero " + partita);
		        Console.WriteLine("punteggio non ancora disponibile");
		    }
		    else
		    {
		        Console.WriteLine("Partita numero " + partita);
		        Console.WriteLine("Punti precedenti giocatore : " + puntiGio);
		        Console.WriteLine("Punti precedenti pc: "+ puntiPC);
		    }
		}

        /// <summary>
        /// Runs once: stops the timer, picks an Italian voice, plays the intro unless it is
        /// skipped, and starts the state machine at START with GO.
        /// </summary>
        private void startTimer_Tick(object sender, EventArgs e)
        {
			startTimer.Stop();
			startTimer.Enabled = false;
            string nomeVoce = "";
            try
            {
                // The last installed voice with culture it-IT wins. If none is found or the lookup
                // throws, a sound resource plays, silent mode is forced and its check box is
                // disabled, which also blocks Ctrl+S.
                foreach (InstalledVoice voice in synth.GetInstalledVoices())
                {
                    VoiceInfo info = voice.VoiceInfo;
                    Console.WriteLine(info.Name);
                    Console.WriteLine(info.Culture.Name);
				    if(info.Culture.Name == "it-IT")
				    {
					    nomeVoce = info.Name;
				    }
                }
            }
            catch
            {
					playSound("italianSynthNeeded",6800);
					silentCB.Checked = true;
					silentCB.Enabled = false;
            }
			if(nomeVoce == "")
			{
					playSound("italianSynthNeeded",6800);
					silentCB.Checked = true;
					silentCB.Enabled = false;
			}

            try
            {
                // Errors here are ignored. When no Italian voice was found, silent mode is already
                // on and playM drops every clip.
                synth.SelectVoice(nomeVoce);
                synth.SetOutputToDefaultAudioDevice();
            }
            catch { }
			// The spoken intro can be cut with Control. In silent mode a dialog is shown instead,
			// and answering No turns on skip intro, which quitApp saves.
			if(!skipIntroCB.Checked)
			{
				if(!silentCB.Checked)
				{
					isStoppable = true;
					stClipQueue.Clear();
					stClipQueue.Enqueue("Gioco della scopa con giocatore singolo contro PC");
					stClipQueue.Enqueue("E' possibile interrompere questa intro premendo Control");
					stClipQueue.Enqueue("Si può giocare in modalità per vedenti (uso di mouse e modalità silenziata) o non vedenti (da tastiera e modalità non silenziata)");
					stClipQueue.Enqueue("Control ACCA per help");
					sayList(true);
				}
				else
				{
					messageForm myIntro = new messageForm(0);
					DialogResult introResponse = myIntro.ShowDialog();
					if(introResponse == DialogResult.No)
					{
						skipIntroCB.Checked = true;
					}
					else
					{
						skipIntroCB.Checked = false;
					}
				}
			}
            state= State.START;
            input=Input.GO;
            mainLoop();

        }

        /// <summary>
        /// Builds a control name from root and a two-digit number and searches the whole form,
        /// nested panels included. Example: ("tablePb", 7) finds tablePb07. It returns null when no
        /// control has that name.
        /// </summary>
        private PictureBox getPB(string root,int Nr)
        {
	        var sPb = "00" + (Nr).ToString();
	        sPb=sPb.Substring(sPb.Length-2);
	        sPb=root+sPb;
            return (PictureBox)this.Controls.Find(sPb, true).FirstOrDefault();
        }



        /// <summary>
        /// The box's name ends in its slot number, so gioPb03 gives indiceGio 2. A disabled box
        /// raises no Click, and allowUserInput enables only boxes that hold unplayed cards.
        /// </summary>
        private void gioPb_Click(object sender, EventArgs e)
        {
            if (!userInputAllowed) return;
            var naming= ((PictureBox) sender).Name;
            naming= naming.Substring(naming.Length-2);
            indiceGio = int.Parse(naming)-1;
            setNextStatus();

        }

        private void tablePb_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaves a wait state: WAITFORPLAYER1 goes on to GIOINPUT1_CONT and any other state to
        /// GIOINPUT2_CONT, and then mainLoop resumes.
        /// </summary>
        private void setNextStatus()
        {

            if (state == State.WAITFORPLAYER1)
                {
                    state = State.GIOINPUT1_CONT;
                    input = Input.GIOCA;
                }
            else
            {
                state = State.GIOINPUT2_CONT;
                input = Input.GIOCA;
            }
                mainLoop();
        }


        /// <summary>
        /// At the start of a game it clears every card image, disables the hand, hides the option
        /// buttons and sets the score labels to 0.
        /// </summary>
        private void avviaGrafica()
        {
            pCPb01.Image = pCPb02.Image = pCPb03.Image = null;
            gioPb01.Image = gioPb02.Image = gioPb03.Image = null;
            mazzettoPcPb.Image = mazzettoGioPb.Image = null;
            scopaGioPb.Image = scopaPcPb.Image = null;
            tablePb01.Image = tablePb02.Image = tablePb03.Image = tablePb04.Image = tablePb05.Image = tablePb06.Image = tablePb07.Image = null;
            tablePb08.Image = tablePb09.Image = tablePb10.Image = tablePb11.Image = tablePb12.Image = tablePb13.Image = null;

            allowUserInput(false);

            nextBtn.Visible =okBtn.Visible= false;
            puntiGioLbl.Text = puntiPCLbl.Text = "0";

            mostraMazzo();
        }

        /// <summary>
        /// Draws table slots 0 to 12 into tablePb01 to tablePb13, one box per slot; slots 13 to 19
        /// have no box. With sayCarteInTerra it also speaks "Carte in terra" and the names, which
        /// Control can cut only when canBeStopped is true.
        /// </summary>
        private void mostraTerra(bool sayCarteInTerra, bool canBeStopped)	//informa di quali siano le carte in terra
	    {

		for (int j=0;j<13;j++)
		{
		    var sPb = "00" + (j+1).ToString();
		    sPb=sPb.Substring(sPb.Length-2);
		    sPb="tablePb"+sPb;

		    var pb = (PictureBox)this.Controls.Find(sPb, true).FirstOrDefault();

		    if (carteTavolo[j].getTerra())
		    {
                 
                //ho usato tante try perchè ogni tanto lancia A and V. Violation sul caricamento delle immagini.
                try
                    {
				        pb.Image = (Bitmap)Resources.ResourceManager.GetObject(carteTavolo[j].getNomeImg());
                    }
                    catch {}



		    }
            else
		    {
		        try
		        {
		            pb.Image = null;
		        }
		        catch {}
		    }
		}
	    Application.DoEvents();
            // nn counts the cards in the shown slots, to choose between the phrase for an empty
            // table and the list.
            int nn = 0;
		    for (var i=0;i<13;i++)
		    {
                if (carteTavolo[i].getTerra()) nn++;
            }
            if (sayCarteInTerra)
            {
                if (nn == 0)
                {
                    LoadAndPlayClip("Non ci sono carte in terra");
                }
                else

                {
                    stClipQueue.Clear();
                    isStoppable = true;
                    stClipQueue.Enqueue("Carte in terra");
                    for (var i = 0; i < 13; i++)
                    {
                        if (carteTavolo[i].getTerra())
                        {
                            stClipQueue.Enqueue(carteTavolo[i].getNomeCarta());
                        }
                    }
                    sayList(canBeStopped);
			    }
		}
	}

		/// <summary>
		/// Shows the player's unplayed cards face up and blanks the played slots. Each card drawn
		/// plays the deal sound and waits 300 ms.
		/// </summary>
		private void mostraManoGio()
		{
		    for (int j=0;j<3;j++)
		    {
		        var pb = getPB("gioPb", j + 1);
		        if (!manoGio[j].getManoG())
		        {
		            try
		            {
		                pb.Image = (Bitmap) Resources.ResourceManager.GetObject(manoGio[j].getNomeImg());
		                playSound("distributecard", 300);
		            }
		            catch { }
		        }
		        else
		        {
		            pb.Image = null;
		        }
            }
	        Application.DoEvents();

		}

		/// <summary>
		/// Does the same for the PC, but face down with the Dorso image, so its cards stay hidden
		/// until mostraCartaGiocataPC shows one.
		/// </summary>
		private void mostraManoPC()
		{
		    for (int j=0;j<3;j++)
		    {
		        var pb = getPB("pCPb", j + 1);
		        if (!manoPC[j].getManoG())
		        {
		            try
		            {
		                pb.Image = (Bitmap) Resources.ResourceManager.GetObject("Dorso");
		                playSound("distributecard",300);
		            }
		            catch { }
		        }
		        else
		        {
		            pb.Image = null;
		        }
            }
	        Application.DoEvents();

        }
		/// <summary>
		/// Turns the boxes of a capture red. Option entries are zero-based table slots, so slot 0
		/// is tablePb01. In silent mode it waits 2 s so the highlight can be seen.
		/// </summary>
		private void mostraPresa(int[] myPresa)
		{
		    PictureBox cpb;

            for (int j=0;j<myPresa.Length;j++)
		    {
		        cpb = getPB("tablePb", myPresa[j]+1);
		        try
		        {
                    cpb.BackColor = System.Drawing.Color.Red;
		        }
		        catch {}
		    }
	        Application.DoEvents();
		    if (silentCB.Checked) System.Threading.Thread.Sleep(2000);
		}

		/// <summary>
		/// Resets all 13 table boxes to the panel's ForestGreen, which removes any highlight.
		/// </summary>
		private void nascondiPresa()
		{
		    PictureBox cpb;

            for (int j=0;j<13;j++)
		    {
		        cpb = getPB("tablePb", j+1);
		        try
		        {
		            cpb.BackColor = System.Drawing.Color.ForestGreen;
		        }
		        catch { }
		      }
	        Application.DoEvents();

        }

		/// <summary>
		/// Shows the deck image only while cards are left to deal; distribuisci clears it on the
		/// last deal.
		/// </summary>
		private void mostraMazzo()
        {
            if (ncarte<MAXMAZZO) mazzoPb.Image=(Bitmap) Resources.ResourceManager.GetObject("Mazzo");
	        Application.DoEvents();

        }

		private void mostraMazzettoGio()
		{
		        mazzettoGioPb.Image = (Bitmap) Resources.ResourceManager.GetObject("Dorso");
	        Application.DoEvents();

		}

		private void mostraMazzettoPC()
		{
                mazzettoPcPb.Image = (Bitmap) Resources.ResourceManager.GetObject("Dorso");
	        Application.DoEvents();

        }

		/// <summary>
		/// indiceGio still names the slot of the card just played, so its image marks the scopa
		/// beside the player's pile.
		/// </summary>
		private void mostraScopeGio()
		{
		    scopaGioPb.Image = (Bitmap) Resources.ResourceManager.GetObject(manoGio[indiceGio].getNomeImg());
	        Application.DoEvents();
        }

		private void mostraScopePC()
		{
		    scopaPcPb.Image = (Bitmap) Resources.ResourceManager.GetObject(manoPC[indicePC].getNomeImg());
	        Application.DoEvents();

        }
		/// <summary>
		/// Marks the played card with a 3D border and says its name. gestisciGiocata removes the
		/// border when it clears the box.
		/// </summary>
		private void mostraCartaGiocataGio()
		{
		    var pb=getPB("gioPb",indiceGio + 1);
		    try
		    {
		        pb.BorderStyle=BorderStyle.Fixed3D;
		    }
		    catch { }
		    Application.DoEvents();
		    if (silentCB.Checked) System.Threading.Thread.Sleep(2000);
		    LoadAndPlayClip("Hai giocato "+manoGio[indiceGio].getNomeCarta());
		}

		/// <summary>
		/// Turns the PC's played card face up in its own slot.
		/// </summary>
		private void mostraCartaGiocataPC()
		{
		    var pb=getPB("pCPb",indicePC+1);
		    try
		    {
		        pb.Image = (Bitmap) Resources.ResourceManager.GetObject(manoPC[indicePC].getNomeImg());
		    }
		    catch { }
		    Application.DoEvents();
		}

		/// <summary>
		/// Blanks all table boxes after carteRimaste has moved the leftover cards.
		/// </summary>
		private void mostraCarterimasteRimosse()
		{
		    PictureBox cpb;
		    for (int j=0;j<13;j++)
		    {
		        cpb=getPB("tablePb",j+1);
		        cpb.Image=null;
		    }
	        Application.DoEvents();

        }

		/// <summary>
		/// Lists every set of table cards whose punto sum equals the punto of the played card. The
		/// indices are table slots below carteSuTavolo, so the table must be compacted first, and
		/// the work grows with the 2^carteSuTavolo subsets.
		/// </summary>
		private List<int[]> scegli_daTerra(CartaScopa playedCard)
		{
		    List<int[]> output = new List<int[]>();
		    var outputTotScores=new List<int[]>();
		    var outTotScores=new List<int>();
		    bool keepOne = false;
		    // input: carta giocata e carte a terra, ricava il numero delle carte a terra e ne fa ogni combinazione
		    // salva le combinazioni in output e le trasforma in un vettore di interi

		    output.Clear();
		    // Tries every subset size j from 1 to the table count. Each entry of Comb's result is
		    // read as a list of table slot indices.
		    for (int j=1;j<=carteSuTavolo;j++)
		    {
		        output = Comb(carteSuTavolo, j);
		        for (int i=0;i<output.Count();i++)
		        {
		            int Totpoints = 0;
		            int TotScore = 0;
		            int[] appo= new int[output[i].Length];

		            for (int k=0;k<output[i].Length;k++)
		            {
		                // Set when some single table card has the played card's punto. Example:
		                // playing a 7 on a table of 7, 3 and 4 finds {7} and {3,4}, and keepOne
		                // then leaves only {7}.
		                if ((output[i].Length == 1) && (carteTavolo[output[i][0]].getPunto() == playedCard.getPunto()))
		                    keepOne=true;
		                Totpoints +=  carteTavolo[output[i][k]].getPunto();
		                TotScore += carteTavolo[output[i][k]].getValore();
		                appo[k]= output[i][k];
		            }

		            //appongisce l'array di carte cumulate se il totale fa il numero della carta scelta
		            if (Totpoints == playedCard.getPunto())
		            {
		                outputTotScores.Add(appo);
		                outTotScores.Add(TotScore);
		            }
		        }
		    }
		    // Removes every multi-card set. The i-- keeps the index on the element that slid into
		    // place.
		    if (keepOne)
		        for (int i=0;i<outputTotScores.Count();i++)
		        {
		            if (outputTotScores[i].Length != 1)
		            {
		                outputTotScores.RemoveAt(i);
		                outTotScores.RemoveAt(i);
		                i--;
		            }
		        }

		    //ordino la lista in base ai punti
		    for (int i=0;i<outputTotScores.Count();i++)
		    {
		        // The swaps leave each position with the largest remaining getValore total, so
		        // options run from highest to lowest total and gioca_PC can take index 0 as the
		        // best.
		        for (int j=i;j<outputTotScores.Count();j++) {
		            if (outTotScores[i]<outTotScores[j])
		            {
		                      var ao = outTotScores[i];
			                  outTotScores[i]=outTotScores[j];
			                  outTotScores[j]=ao;
		                      var ap = outputTotScores[i];
		                      outputTotScores[i]=outputTotScores[j];
		                      outputTotScores[j]=ap;		                
		            }
		        }
		    }
		    return outputTotScores;

		}

		/// <summary>
		/// Completes a play for either side. With a capture it moves the taken cards, then the
		/// played card, into that side's pile and records ultima_presa; with null the caller has
		/// already put the card on the table. It then clears the hand box, checks for a scopa,
		/// compacts the table and sets the next state.
		/// </summary>
		private void gestisciGiocata(int[] presaScelta, bool isPlayer)
		{

		    PictureBox cpb;
		    if (presaScelta != null)
		    {
			    mostraPresa(presaScelta);
		    }
		    if (isPlayer)
		    {
			    if (presaScelta != null)
			    {
			        // The settebello may be the played card itself or one of the taken cards, so
			        // both are checked.
			        if (manoGio[indiceGio].getValore() == 37)
			        {
			            chisettebello = gio;
			            Console.WriteLine("settebello preso dal giocatore");
			            LoadAndPlayClip("Tu prendi il settebello");
			        }
			        LoadAndPlayClip("Tu prendi");
			        for (int j = 0; j < presaScelta.Length; j++)        // porta le carte da catturare nel mazzetto
			        {
			            carteTavolo[presaScelta[j]].setTerra(false);
			            // Each taken card lowers the table count, so carteSuTavolo matches the
			            // number of terra cards once the table is compacted.
			            carteSuTavolo--;
			            mazzettoGio[indicemzGio] = carteTavolo[presaScelta[j]];
			            mazzettoGio[indicemzGio].setMazzetto(true);
			            indicemzGio++;
			            string a = carteTavolo[presaScelta[j]].getNomeCarta();
			            Console.WriteLine(a);
			            if (silentCB.Checked) System.Threading.Thread.Sleep(2000); else LoadAndPlayClip(carteTavolo[presaScelta[j]].getNomeCarta());
			            if (carteTavolo[presaScelta[j]].getValore() == 37)
			            {
			                chisettebello = gio;
			                Console.WriteLine("settebello preso dal giocatore");
			                LoadAndPlayClip("settebello");
			            }

			        }
			        mostraMazzettoGio();						// mazzetto
			        mazzettoGio[indicemzGio] = manoGio[indiceGio];		// porta la carta del giocatore assieme al mazzetto
			        mazzettoGio[indicemzGio].setMazzetto(true);
			        indicemzGio++;
			        ultima_presa = gio;
			    }
		        cpb = getPB("gioPb", indiceGio+1);	// tavolino
		        try
		        {
		            cpb.Image = null;
                    cpb.BorderStyle = BorderStyle.None;
                }
                catch { }
                nascondiPresa();
			    Console.WriteLine("======================>Compatto 2");
                if (isScopa())
				    {
				        nscopeGio++;
				        mostraScopeGio();
				        Console.WriteLine("Il giocatore ha fatto scopa");
                        LoadAndPlayClip("Hai fatto scopa");
				   }
                compattaTavolo(false, false);
                Application.DoEvents();
                // carteInMano counts the player's cards played in this deal. When the PC leads
                // (diritto pc), the player's third card ends the deal, so the next step is either a
                // new deal or, once the deck is used up, scoring.
                if ((carteInMano == 3) && (diritto == pc) && (ncarte < MAXMAZZO))
				        {
				            // The pause keeps the final table on screen before the new deal
				            // redraws it.
				            System.Threading.Thread.Sleep(2000);
				            state=State.DISTRIBUISCI;
				        input=Input.GIOCA;
				        }
		        else
		            if ((ncarte == MAXMAZZO) && (diritto == pc) && (carteInMano == 3))
				        {
				            state=State.CONTEGGIO;
				            input=Input.CONTA;
				        }

		        else

		            if ((carteInMano <= 3) && (diritto == gio) || (carteInMano < 3) && (diritto == pc))
				        {
					        // When the player leads, the PC answers every player card, the third
					        // included. When the PC leads, it answers only the first two, since
					        // its third card came before.
					        state=State.GIOCAPC;
					        input=Input.GIOCA;
				        }
		    }
		    else
		    {
		        // gestisci la presa per il pc
		        if (presaScelta != null)
		        {
		            if (manoPC[indicePC].getValore() == 37)
		            {
		                chisettebello = pc;
		                Console.WriteLine("settebello preso dal PC");
		                LoadAndPlayClip("PC prende settebello");
		            }
		            LoadAndPlayClip("PC prende");
		            for (int j = 0; j < presaScelta.Length; j++)        // porta le carte da catturare nel mazzetto
		            {
		                carteTavolo[presaScelta[j]].setTerra(false);
		                carteSuTavolo--;
		                mazzettoPC[indicemzPC] = carteTavolo[presaScelta[j]];
		                if (carteTavolo[presaScelta[j]].getValore() == 37)      // setta il settebello
		                {
		                    chisettebello = pc;
		                    Console.WriteLine("settebello preso dal PC");
		                    LoadAndPlayClip("PC prende settebello");
		                }
		                mazzettoPC[indicemzPC].setMazzetto(true);
		                indicemzPC++;
		                var a = carteTavolo[presaScelta[j]].getNomeCarta();
		                Console.WriteLine("presa carta " + a);
		                LoadAndPlayClip(a);
		                if (carteTavolo[presaScelta[j]].getValore() == 37)
		                {
		                    chisettebello = pc;
		                    Console.WriteLine("settebello preso dal PC");
		                    LoadAndPlayClip("settebello");
		                }
		            }
		            mostraMazzettoPC();							// mette le carte nel mazzetto e per informazione in basso
		            mazzettoPC[indicemzPC] = manoPC[indicePC];			// mette anche la carta giocata nel mazzetto
		            mazzettoPC[indicemzPC].setMazzetto(true);
		            indicemzPC++;
		            ultima_presa = pc;
		        }
		        cpb = getPB("pCPb", indicePC+1);
		        try
		        {
		            cpb.Image = null;
                }
                catch { }
                nascondiPresa();
                Console.WriteLine("======================>Compatto 3");

		        if (isScopa())
				    {
				        Console.WriteLine("Il pc ha fatto scopa");
                        LoadAndPlayClip("PC ha fatto scopa");
                        nscopePC++;
				        mostraScopePC();
				    }
                compattaTavolo(false, false);
                Application.DoEvents();

                // The PC branch uses the player's count too. With the player leading, carteInMano
                // is 3 after the PC's third card and the deal ends. With the PC leading, it is
                // still 2 after that card, so the player plays next.
                if ((carteInMano == 3) && (diritto == gio) && (ncarte < MAXMAZZO))
				    {
				        System.Threading.Thread.Sleep(2000);
				        state=State.DISTRIBUISCI;
				        input=Input.GIOCA;
				    }
                else
		            if ((ncarte == MAXMAZZO) && (diritto == gio) && (carteInMano==3))
				    {
				        state=State.CONTEGGIO;
				        input=Input.CONTA;
				    }
                else
                if (carteInMano<3)
				    {
				        state=State.GIOINPUT1;
				        input=Input.SCEGLICARTA;
				    }
            }


		}

		/// <summary>
		/// Counts terra flags over all 20 slots, so the result is the same whether or not the table
		/// is compacted.
		/// </summary>
		private int quanteCarteTerra()
		{
		    int output = 0;
		    for (int i=0;i<MAXCARTE;i++)
		    {
		        if (carteTavolo[i].getTerra())
		        {
		            output++;
		        }
		     }
		    return output;
		}

		/// <summary>
		/// Delegates to PermComb.Combinations, whose index sets scegli_daTerra reads as table
		/// slots.
		/// </summary>
		private List<int[]> Comb(int elements, int groups)
		{
		    return PermComb.Combinations(elements, groups);
		}

		/// <summary>
		/// Speaks the three hand slots in order, with "vuoto" for a played one, so each spoken
		/// position matches its digit key. It is stoppable by default; distribuisci passes false.
		/// </summary>
		private void SayYourCards(bool CanBeStopped=true)
		{
		    isStoppable = CanBeStopped;
		     stClipQueue.Clear();
            stClipQueue.Enqueue("Le tue carte");
		    for (int i=0;i<3;i++)
            {
                if (manoGio[i].getManoG()) stClipQueue.Enqueue("vuoto"); else stClipQueue.Enqueue(manoGio[i].getNomeCarta());

            }

            sayList(CanBeStopped);
        }

		/// <summary>
		/// Refreshes both score labels and speaks the two scores as a list that Control can stop.
		/// </summary>
		private void mostraPunteggio()
		{
            puntiGioLbl.Text = puntiGio.ToString();
            puntiPCLbl.Text = puntiPC.ToString();
            isStoppable = true;
		    stClipQueue.Clear();
            stClipQueue.Enqueue("Il tuo punteggio è "+ puntiGio);
		    stClipQueue.Enqueue("Il punteggio del PC è " + puntiPC);
            sayList(true);
        }

        /// <summary>
        /// Cancels any speech in progress, drops queued keys, and restarts the state machine from
        /// START. While a move is being played, mainLoop restarts it once the current step is done.
        /// </summary>
        private void newGame()
        {
            // The flags are raised and then cleared again around the speech cancel, so the "Nuovo
            // gioco" clip below is not dropped by playM.
            isStoppable = true;
            stopPlaying = true;
		    Application.DoEvents();
            try
            {
                synth.SpeakAsyncCancelAll();
            }
            catch { }
            Application.DoEvents();
            isStoppable = false;
            stopPlaying = false;

            System.Windows.Forms.SendKeys.Flush();

			LoadAndPlayClip("Nuovo gioco");
            // During a move only the flag is set. mainLoop restarts from START after the current
            // step instead of a second loop starting inside the running one.
            if (giocoInCorso)
            {
                nuovoGiocoChiesto = true;
                return;
            }
            state = State.START;
            input = Input.GO;


            mainLoop();
        }

        /// <summary>
        /// Handles every key and returns true on all paths, so no key reaches the controls.
        /// Control, Ctrl+N and Ctrl+Q work at any time; the rest work only while userInputAllowed
        /// is true.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Control on its own arrives as ControlKey with the Control modifier. It stops speech
            // only while isStoppable is true.
            if (keyData == (Keys.ControlKey | Keys.Control))
            {
                if (isStoppable) stopPlaying = true;
                return true;
            }

	    /*Comandi per inizio gioco */
            if (keyData == (Keys.N | Keys.Control))
            {
				newGame();
                return true;
            }
            if (keyData == (Keys.Q | Keys.Control))
            {
                quitApp();
                return true;
            }
            if (!userInputAllowed)
            {
                System.Windows.Forms.SendKeys.Flush();
                return true;
            }
 		    if (keyData == (Keys.S | Keys.Control))
            {
		        if (silentCB.Enabled)
		        {
				    if (silentCB.Checked)
                    {
                        silentCB.Checked = false;
					    LoadAndPlayClip("Modalità silenziosa disattivata");
                    
                    }
                    else {
						LoadAndPlayClip("Modalità silenziosa attivata");
                        silentCB.Checked = true;

                    }
		        }
                return true;
				
			}

            if (keyData == (Keys.K | Keys.Control))
            {

				skipIntroCB.Checked = !skipIntroCB.Checked;
				if(skipIntroCB.Checked)
				{
					LoadAndPlayClip("Intro disattivata");
				}
				else
				{
					LoadAndPlayClip("Intro attivata");
				}
                return true;


            }
            if (keyData == (Keys.V | Keys.Control))
            {
			
				viewVersion();
                return true;

            }    

            if (keyData == (Keys.T | Keys.Control))
		    {
                mostraTerra(true, true);
			   return true;
            }
		    if (keyData == (Keys.P | Keys.Control))
            {
				mostraPunteggio();
				return true;
            }
            
            if (keyData == (Keys.H | Keys.Control))
            {
                myHelp();
				return true;
            }

            if (keyData == (Keys.G | Keys.Control))
            {
                SayYourCards();
                return true;
            }

            // Example: NumPad2 is 98, and minus 48 gives 50, the value of D2, so keypad and
            // top-row digits 1 to 3 act alike. Other digits fall outside D1 to D3 and are ignored.
            int keyindex = (int)keyData;


            if ((keyData >= Keys.NumPad1) && (keyData <= Keys.NumPad9))
            {
                keyindex -= 48;
            }

            if ((keyindex >= (int)Keys.D1) && (keyindex <= (int)(Keys.D3)))
            {


                // keyindex is now 0, 1 or 2.
                keyindex -= (int)(Keys.D1);
                // The same digit has two meanings. While waiting for a card it picks a hand slot.
                // While a capture choice is pending it picks an option by its spoken number.
                if (state == State.WAITFORPLAYER1)
                {
                    // A played slot is ignored, in the same way as a disabled box.
                    if (manoGio[keyindex].getManoG())
                    {
                        return true;
                    }
                    indiceGio = keyindex;
                    setNextStatus();
                }
                else if (state == State.WAITFORPLAYER2)
                {
                    // Option numbers are spoken from 1, so key 2 picks option index 1. A number
                    // past the last option is ignored.
                    if (keyindex > possibiliPreseOpts.Count() - 1)
                    {
                        return true;
                    }
                    opzionePresa = keyindex;
                    confermaPresa();
                    return true;

                }

            }

            // The Right arrow shows the next option, like the Next button.
            if (keyData==Keys.Right && state == State.WAITFORPLAYER2)
            {
                showNextOption();
            }
                return true;

        }

        /// <summary>
        /// Under Mono, the keys that Application.DoEvents reads skip ProcessCmdKey; KeyPreview brings
        /// them here, so that Control, Ctrl+N and Ctrl+Q act and the rest are swallowed while busy.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            Message msg = new Message();
            e.Handled = ProcessCmdKey(ref msg, e.KeyData);
        }

        private void nuovoGiocoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newGame();

        }

        private void esciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            quitApp();
        }

        private void aiutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            visualHelp();
        }

        private void versioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            visualVersion();

        }

        /// <summary>
        /// Speaks a credit line with the entry assembly's major and minor version joined by
        /// "punto". In silent mode the version dialog opens instead.
        /// </summary>
        private void viewVersion()
        {
	        if(silentCB.Checked)
	        {
				visualVersion();
	        }
	        else
	        {
				string myText = this.Text + " di Marco Bianchi e Paolo Verdi. versione ";
				var a=Assembly.GetEntryAssembly().GetName().Version;
				myText = myText + a.Major + "punto";
				myText = myText + a.Minor;
				LoadAndPlayClip(myText);
		    }
        }

        private void visualVersion()
        {
            versionForm myVersion = new versionForm();
            myVersion.ShowDialog();
        }

        /// <summary>
        /// Speaks the key list as a stoppable list, or opens the help dialog in silent mode.
        /// </summary>
        private void myHelp()
        {
            if (silentCB.Checked)
            {
				visualHelp();
            }
            else
            {
            isStoppable = true;
            stClipQueue.Clear();
		    stClipQueue.Enqueue("Premi Control per interrompere help");
		    stClipQueue.Enqueue("Tasti da 1 a 3 per giocare carta");
		    stClipQueue.Enqueue("Control-Gi per leggere le carte del giocatore");
		    stClipQueue.Enqueue("Premere Control per interrompere");
		    stClipQueue.Enqueue("Control-TI per leggere le carte in terra");
		    stClipQueue.Enqueue("Premere Control per interrompere");
		    stClipQueue.Enqueue("In caso di prese multiple, leggi le opzioni con la freccia a destra e seleziona l'opzione premendo il tasto numerico corrispondente");
		    stClipQueue.Enqueue("Control-PI per il punteggio");
		    stClipQueue.Enqueue("Control ESSE per attivare o disattivare modalità silenziosa");
		    stClipQueue.Enqueue("Control CAPPA per attivare o disattivare intro");

            stClipQueue.Enqueue("Control ENNE per nuovo gioco");
		    stClipQueue.Enqueue("Control Ku per uscire");
		    stClipQueue.Enqueue("Control VI per la versione");
            sayList(true);

            }
            }

        private void visualHelp()
        {
			messageForm myHelp = new messageForm(1);
            myHelp.ShowDialog();
		 }


        private void showError()
        {
        }

        /// <summary>
        /// Enables and outlines only the hand boxes that hold unplayed cards, or disables all
        /// three. It also sets userInputAllowed to match.
        /// </summary>
        private void allowUserInput(bool allowed)
        {
        if (allowed)
        {
            for (int i = 1; i < 4; i++)
            {
                try
                {
                    var pb = getPB("gioPb", i);
                    pb.Enabled = !manoGio[i - 1].getManoG();
                        if(!manoGio[i - 1].getManoG())
                        {
                            pb.BorderStyle = BorderStyle.Fixed3D;

                        }
                }
                catch { }
            }
        }
        else
        {
            for (int i = 1; i < 4; i++)
            {
                try
                {
                    var pb = getPB("gioPb", i);
                    pb.Enabled =false;
                    pb.BorderStyle = BorderStyle.None;
                }
                catch { }
            }

        }
            userInputAllowed = allowed;
            SendKeys.Flush();
                Application.DoEvents();
  }

 /// <summary>
 /// Loads a sound resource, starts it, and blocks the UI thread for duration ms before disposing
 /// the player and the stream. The caller's duration sets how long the sound has before disposal.
 /// </summary>
 void playSound(string audioType, int duration)
        {
            Application.DoEvents();
	        System.IO.Stream ss = ((System.IO.Stream) Resources.ResourceManager.GetObject(audioType));
            audio = new SoundPlayer(ss);
            audio.Load();
            audio.Play();
            System.Threading.Thread.Sleep(duration);
            audio.Dispose();
            ss.Dispose();
        }
        /// <summary>
        /// The one-argument form always speaks synchronously.
        /// </summary>
        void LoadAndPlayClip(string resource)
        {
            LoadAndPlayClip(resource, true);
        }

        /// <summary>
        /// Clears clipQueue first, so only this clip is played.
        /// </summary>
        void LoadAndPlayClip(string resource, bool sync)
        {
            clipQueue.Clear();
            clipQueue.Enqueue(resource);
            playM(clipQueue, sync);
        }



        void playM(Queue<string> clipList)
        {
            playM(clipQueue, true);
        }


        /// <summary>
        /// Drops the clips when stopped or silent. Otherwise it queues each clip with SpeakAsync
        /// and, when sync is true, spins until the synthesizer is idle. The spin pumps no messages,
        /// so a Control press during a clip is handled at sayList's next DoEvents, after
        /// stopPlaying has been reset here, and it ends the rest of the list rather than the
        /// current clip.
        /// </summary>
        void playM(Queue<string> clipQueue, bool sync)
        {
            if (stopPlaying || silentCB.Checked)
            {
                clipQueue.Clear();
            }
            else
            {
                while (true)
                {
                    Application.DoEvents();
                    if (isStoppable && stopPlaying) clipQueue.Clear();
                    if (clipQueue.Count > 0)
                    {
                        Application.DoEvents();
                        synth.SpeakAsync(clipQueue.Peek());
                        clipQueue.Dequeue();
                    }
                    else
                    {
                        break;
                    }
                }
                if (sync)
                {
                    while (synth.State == SynthesizerState.Speaking)
                    {
                    }

                    synth.Speak("");
                }
                clipQueue.Clear();
                stopPlaying = false;
            }
        }

        /// <summary>
        /// Speaks stClipQueue one clip at a time through LoadAndPlayClip. When the list is
        /// stoppable, input is disabled meanwhile and a Control press beeps and drops the remaining
        /// clips. Afterwards the hand is enabled again, except while a capture choice is pending.
        /// </summary>
        void sayList(bool canbeStopped)
        {
		    isStoppable = canbeStopped;
		    if (canbeStopped)
			    allowUserInput(false);

            while (true)
            {
                Application.DoEvents();

 		        if (stopPlaying && canbeStopped)
                {
			        SystemSounds.Beep.Play();
                    stClipQueue.Clear();
                    break;
                }
                if (stClipQueue.Count > 0)
                {
                    Application.DoEvents();
                    LoadAndPlayClip(stClipQueue.Peek());
                    stClipQueue.Dequeue();
                }
                else
                {
                    break;
                }
                Application.DoEvents();
            }
            isStoppable = false;
            stopPlaying = false;
		    // While a capture choice is pending the hand stays disabled, as GioInput2 left it.
		    if (canbeStopped)
		    {
			    allowUserInput(state != State.WAITFORPLAYER2);
			    userInputAllowed = true;
		    }
        }


        /// <summary>
        /// Closing the window goes through quitApp, so the settings are saved the same way as with
        /// the menu and Ctrl+Q.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
		{
	        quitApp();
		}

		/// <summary>
		/// Cancels speech, speaks "Esci dal gioco", and writes the two check boxes as SILENT= and
		/// SKIPINTRO= lines with Boolean text, which the constructor reads back with Boolean.Parse.
		/// Then it ends the process.
		/// </summary>
		private void quitApp()
		{
			try
			{
				synth.SpeakAsyncCancelAll();
			}
			catch{}
	        stopPlaying = false;
	        LoadAndPlayClip("Esci dal gioco");
	        using (StreamWriter writer =new StreamWriter(ConfigFileName))
			{
			    try
			    {
			        writer.WriteLine(INI_SILENT+"="+silentCB.Checked.ToString());
			        writer.WriteLine(INI_SKIPINTRO+"="+skipIntroCB.Checked.ToString());
			    }
			    catch{}
            }
            Environment.Exit(0);
        }
    }

}
