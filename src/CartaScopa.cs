/*
 * Models one card of a 40-card Italian deck, built from a number 1 to 40. The constructor derives
 * the card's rank, suit, display name, image key and a ranking priority from that number. Order
 * matters: the suit is read from the stored number, and the name and priority are built from rank
 * and suit. The three boolean flags (table, pile, played) start false and are only read or written
 * through their accessors.
 */
using System;


namespace Scopa
{
    /// <summary>
    /// Suits in the order the card numbers run: 1-10, 11-20, 21-30, 31-40; undefined marks a card
    /// built from 0.
    /// </summary>
    public enum Seme : int
    {
        bastoni = 0,
        spade = 1,
        coppe = 2,
        denari = 3,
        undefined = 4
    }

    class CartaScopa
    {
        private int valore;
        private int punto;
        private bool sette_bello;
        private bool oro;
        private Seme seme;
        private int priority;
        private bool terra;
        private bool mazzetto;
        private bool mano_giocata;
        private string nomeCarta;
        private string nomeImg = string.Empty;

        /// <summary>
        /// Expects val in 1..40; for example 37 gives rank 7 of denari, which is the sette bello
        /// and also a gold card.
        /// </summary>
        public CartaScopa(int val)
        {
            setTerra(false);
            setMazzetto(false);
            setManoG(false);

            // Must run before setSeme, because setSeme checks the stored valore for 0.
            setValore(val);
            setPunto(val);
            setSeme(val);
            setInfoCarta(getPunto(), getSeme());

            if (getPunto() == 7 && getSeme() == Seme.denari)
            {
                setSetteBello(true);
            }

            if (getSeme() == Seme.denari)
            {
                setOro(true);
            }

            setPriority(getPunto(), getSetteBello(), getOro());
        }

        /// <summary>
        /// Leaves every field at its default: rank 0, suit bastoni, names null or empty.
        /// </summary>
        public CartaScopa()
        {

        }

        public void setValore(int val)
        {
            valore = val;
        }

        public int getValore()
        {
            return valore;
        }

        /// <summary>
        /// Rank is val mod 10, with 10 in place of 0, so 20 gives 10 and 13 gives 3; zero or
        /// negative input gives 0.
        /// </summary>
        public void setPunto(int val)
        {
            if (val > 0)
            {
                punto = val % 10;
            }
            else
            {
                punto = 0;
            }

            if (punto == 0 && val > 0)
            {
                punto = 10; //mod di 10 per il 10
            }
        }

        public int getPunto()
        {
            return punto;
        }

        public void setSetteBello(bool setteb)
        {
            sette_bello = setteb;
        }

        public bool getSetteBello()
        {
            return sette_bello;
        }

        public void setOro(bool o)
        {
            oro = o;
        }

        public bool getOro()
        {
            return oro;
        }

        /// <summary>
        /// For rank 0 nothing is set, so nomeCarta stays null and nomeImg stays empty.
        /// </summary>
        private void setInfoCarta(int punto, Seme s)
        {
            string strSeme = "";

            if (punto > 0)
            {
                if (s == Seme.bastoni) strSeme = "di bastoni";
                if (s == Seme.spade) strSeme = "di spade";
                if (s == Seme.coppe) strSeme = "di coppe";
                if (s == Seme.denari) strSeme = "di denari";

                nomeCarta = (punto == 1 ? "asso" : punto.ToString()) + " " + strSeme;

                // Pads the rank and keeps its last two digits, then adds the suit's initial: rank
                // 3 of bastoni gives "_03B" and rank 10 of coppe gives "_10C".
                nomeImg = "00" + punto.ToString();
                nomeImg = "_" + nomeImg.Substring(nomeImg.Length - 2); // l'img e' un numero a due cifre
                nomeImg += strSeme.Substring(3, 1).ToUpper();
                System.Console.WriteLine(nomeCarta);
            }
        }

        public string getNomeCarta()
        {
            return nomeCarta;
        }

        public string getNomeImg()
        {
            return nomeImg;
        }

        /// <summary>
        /// Values above 40 or below 1 (other than a stored valore of 0) leave the suit unchanged.
        /// </summary>
        public void setSeme(int val)
        {
            if (val > 0 && val <= 10) seme = Seme.bastoni;
            if (val > 10 && val <= 20) seme = Seme.spade;
            if (val > 20 && val <= 30) seme = Seme.coppe;
            if (val > 30 && val <= 40) seme = Seme.denari;

            if (valore == 0) seme = Seme.undefined;
        }

        public Seme getSeme()
        {
            return seme;
        }

        /// <summary>
        /// Works from its arguments, not the fields. Sette bello 6, other sevens 5, six 4, ace 3,
        /// five 2, any other rank 0, plus 1 for denari; for example the six of denari scores 5 and
        /// the sette bello 7.
        /// </summary>
        public void setPriority(int punto, bool sbello, bool oro)
        {
            priority = 0;

            if (punto > 0)
            {
                //sette bello
                if (punto == 7 && sbello)
                {
                    priority = 6;
                }

                //settebello-->no / 7-->si
                if (punto == 7 && !sbello)
                {
                    priority = 5;
                }

                //6-->si
                if (punto == 6)
                {
                    priority = 4;
                }

                //asso-->si
                if (punto == 1)
                {
                    priority = 3;
                }

                //5-->si
                if (punto == 5)
                {
                    priority = 2;
                }

                //carta d'oro
                if (oro) priority++;
            }
        }

        public int getPriority()
        {
            return priority;
        }

        public void setTerra(bool t)
        {
            terra = t;
        }

        public bool getTerra()
        {
            return terra;
        }

        public void setMazzetto(bool m)
        {
            mazzetto = m;
        }

        public bool getMazzetto()
        {
            return mazzetto;
        }

        public void setManoG(bool g)
        {
            mano_giocata = g;
        }

        public bool getManoG()
        {
            return mano_giocata;
        }
    }
}
