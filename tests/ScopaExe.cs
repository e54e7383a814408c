/*
 * Runs the built game as a child process and drives it from outside, as a user at the X display
 * would. The constructor writes or deletes the settings file, notes the windows titled Scopa that
 * already exist, starts the game and collects its output lines on a reader thread. Attendi must
 * come before Tasti, Clic or Chiudi, since its first call picks the game's window: the first
 * window titled Scopa that was not there before. Fine returns the exit code, and Dispose ends a
 * game still running and removes the settings file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace Scopa.Tests
{
    /// <summary>
    /// The built Scopa.exe, run under mono as a child process on this test's display, for the
    /// commands that end the process. Keys and clicks reach it through xdotool.
    /// </summary>
    internal sealed class ScopaExe : IDisposable
    {
        private static readonly string Cartella = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The settings file sits beside the built program, and the child's working directory is
        /// set to that same folder.
        /// </summary>
        public static readonly string Ini = Path.Combine(Cartella, "scopaConfig.ini");

        private readonly Process processo;
        private readonly List<string> righe = new List<string>();
        private readonly string[] altre;
        /// <summary>
        /// Window id as xdotool prints it, in decimal, since Chiudi parses it with long.Parse.
        /// </summary>
        private string finestra;

        public ScopaExe(string ini)
        {
            // A null ini starts the game with no settings file at all.
            if (ini == null) File.Delete(Ini); else File.WriteAllText(Ini, ini);
            // The windows of this process's own forms bear the same title.
            altre = Cerca();
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(Cartella, "Scopa.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Cartella
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["LANG"] = "it_IT.UTF-8";
            processo = Process.Start(info);
            // Lines arrive on another thread, so both this handler and Righe lock the list. The
            // null Data that ends the stream is not added.
            processo.OutputDataReceived += (s, e) => { lock (righe) if (e.Data != null) righe.Add(e.Data); };
            processo.BeginOutputReadLine();
        }

        public List<string> Righe
        {
            // Returns a copy, so callers can search it while new lines keep arriving.
            get { lock (righe) return righe.ToList(); }
        }

        /// <summary>Waits for the line on the standard output, then the pause (till input is let in).</summary>
        public void Attendi(string riga, int pausa = 1000)
        {
            // Polls every 100 ms, up to 600 times (about a minute), before the assertion fails.
            for (int i = 0; i < 600 && !Righe.Contains(riga); i++) Thread.Sleep(100);
            Assert.Contains(riga, Righe);
            Thread.Sleep(pausa);
            // Only the first call picks the window; later calls keep it.
            finestra = finestra ?? Finestre()[0];
        }

        public string[] Finestre()
        {
            return Cerca().Except(altre).ToArray();
        }

        private static string[] Cerca()
        {
            // The pattern is anchored, so it matches only windows titled exactly Scopa.
            return Xdotool("search --name ^Scopa$").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public void Tasti(string tasti, string altraFinestra = null)
        {
            Xdotool("windowfocus --sync " + (altraFinestra ?? finestra));
            Xdotool("key " + tasti);
            // Gives the game time to handle the key before the caller reads its output or windows.
            Thread.Sleep(500);
        }

        public void Clic(int x, int y)
        {
            // x and y are relative to the game window's top-left corner.
            Xdotool("mousemove --window " + finestra + " " + x + " " + y + " click 1");
            Thread.Sleep(500);
        }

        /// <summary>Asks the window to close, as a window manager does for its close button.</summary>
        public void Chiudi()
        {
            IntPtr display = XOpenDisplay(null);
            var evento = new XClientMessageEvent
            {
                type = 33, // ClientMessage
                window = new IntPtr(long.Parse(finestra)),
                message_type = XInternAtom(display, "WM_PROTOCOLS", false),
                format = 32,
                data0 = XInternAtom(display, "WM_DELETE_WINDOW", false),
                resto = new IntPtr[16]
            };
            // With an empty event mask, X delivers the event to the client that created the
            // window, which is the game.
            XSendEvent(display, evento.window, false, IntPtr.Zero, ref evento);
            XCloseDisplay(display);
        }

        public int Fine()
        {
            Assert.True(processo.WaitForExit(30000));
            processo.WaitForExit(); // without a timeout, it also waits for the last lines read
            return processo.ExitCode;
        }

        public void Dispose()
        {
            // Kills a game still running, for example after a failed assertion, so it does not
            // outlive the test.
            if (!processo.HasExited) processo.Kill();
            File.Delete(Ini);
        }

        private static string Xdotool(string argomenti)
        {
            // Reads all of the output before waiting for the exit, so a full pipe cannot block
            // xdotool.
            var p = Process.Start(new ProcessStartInfo("xdotool", argomenti) { UseShellExecute = false, RedirectStandardOutput = true });
            string uscita = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return uscita;
        }

        /// <summary>
        /// The fields follow X11's client message event in order, and data0 is the first long of
        /// its data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct XClientMessageEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display;
            public IntPtr window;
            public IntPtr message_type;
            public int format;
            public IntPtr data0;
            // XSendEvent reads a whole XEvent, which is larger than a client message.
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public IntPtr[] resto;
        }

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(string nome);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XInternAtom(IntPtr display, string nome, bool soloSeEsiste);

        [DllImport("libX11.so.6")]
        private static extern int XSendEvent(IntPtr display, IntPtr finestra, bool propaga, IntPtr maschera, ref XClientMessageEvent evento);

        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);
    }
}
