using System;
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
    /// </summary>
    internal sealed class Gioco : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly TextWriter consoleOut = Console.Out;
        private readonly StringWriter output = new StringWriter();

        public readonly Form1 Form;

        public Gioco(bool start = true)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            Console.SetOut(output);
            Form = new Form1();
            Form.Show();
            if (start) Call("startTimer_Tick", null, EventArgs.Empty);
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
            typeof(Form1).GetField(field, Any).SetValue(Form, value);
        }

        public string State => Get<object>("state").ToString();

        public void Key(Keys key)
        {
            var msg = new Message();
            Call("ProcessCmdKey", msg, key);
        }

        /// <summary>The lines said since the last call, without the stand-in's mark.</summary>
        public string[] Said()
        {
            var lines = output.ToString().Split('\n').Select(l => l.TrimEnd('\r'))
                .Where(l => l.StartsWith("[voce] ")).Select(l => l.Substring(7)).ToArray();
            output.GetStringBuilder().Clear();
            return lines;
        }

        public void Dispose()
        {
            Console.SetOut(consoleOut);
            Form.Dispose();
        }
    }
}
