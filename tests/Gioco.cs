using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scopa.Tests
{
    /// <summary>
    /// A real Form1 in voice mode (current culture it-IT, so the speech stand-in has the Italian
    /// voice), started by its own start timer's handler, with what the stand-in says captured.
    /// Skip Intro is checked, as a saved setting would check it, unless intro is asked for.
    /// </summary>
    internal sealed class Gioco : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private const string Voce = "[voce] ";
        private readonly TextWriter consoleOut = Console.Out;
        private readonly Uscita output = new Uscita();

        public readonly Form1 Form;

        public Gioco(bool start = true, bool intro = false, string cultura = "it-IT")
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(cultura);
            Console.SetOut(output);
            Form = new Form1();
            Form.Show();
            Get<CheckBox>("skipIntroCB").Checked = !intro;
            if (start) Call("startTimer_Tick", null, EventArgs.Empty);
            else Get<System.Windows.Forms.Timer>("startTimer").Stop();
        }

        /// <summary>Called with each text as the stand-in says it.</summary>
        public Action<string> Detto
        {
            set { output.Detto = value; }
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethods(Any)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(Form, args);
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, Any).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            FieldInfo f = typeof(Form1).GetField(field, Any);
            f.SetValue(Form, value is string && f.FieldType.IsEnum ? Enum.Parse(f.FieldType, (string)value) : value);
        }

        public string State => Get<object>("state").ToString();

        public void Key(Keys key)
        {
            Call("ProcessCmdKey", new Message(), key);
        }

        public void Click(string control, string handler)
        {
            Call(handler, Get<Control>(control), EventArgs.Empty);
        }

        /// <summary>
        /// When the next dialog of type T shows, hands it to the check and then clicks its OK.
        /// </summary>
        public static void AllaFinestra<T>(Action<T> controllo) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T finestra = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (finestra == null) return;
                Application.Idle -= idle;
                controllo(finestra);
                ((Button)finestra.Controls.Find("OKBtn", true)[0]).PerformClick();
            };
            Application.Idle += idle;
        }

        public static CartaScopa[] Carte(params int[] valori)
        {
            return valori.Select(v => new CartaScopa(v)).ToArray();
        }

        /// <summary>Lays the cards on the table, packed from slot 0 as compattaTavolo leaves it.</summary>
        public void Tavolo(params int[] valori)
        {
            var tavolo = Get<CartaScopa[]>("carteTavolo");
            for (int i = 0; i < tavolo.Length; i++)
            {
                tavolo[i] = new CartaScopa(i < valori.Length ? valori[i] : 0);
                tavolo[i].setTerra(i < valori.Length);
            }
            Set("carteSuTavolo", valori.Length);
        }

        public int[] SulTavolo()
        {
            return Get<CartaScopa[]>("carteTavolo").Where(c => c.getTerra()).Select(c => c.getValore()).ToArray();
        }

        /// <summary>The lines said since the last call.</summary>
        public List<string> Said()
        {
            var lines = output.ToString().Split('\n').Select(l => l.TrimEnd('\r'))
                .Where(l => l.StartsWith(Voce)).Select(l => l.Substring(Voce.Length)).ToList();
            output.GetStringBuilder().Clear();
            return lines;
        }

        public void Dispose()
        {
            Console.SetOut(consoleOut);
            Form.Dispose();
        }

        private sealed class Uscita : StringWriter
        {
            public Action<string> Detto;

            public override void WriteLine(string value)
            {
                base.WriteLine(value);
                if (Detto != null && value.StartsWith(Voce)) Detto(value.Substring(Voce.Length));
            }
        }
    }
}
