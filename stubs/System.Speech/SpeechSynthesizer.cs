// Stand-in for the Windows speech engine (System.Speech.Synthesis), which Mono does not have.
// It has one installed voice, of the process's current culture, and it "says" a text by
// writing it as one line, marked with "[voce] ", to the standard output. See README.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace System.Speech.Synthesis
{
    public enum SynthesizerState
    {
        Ready,
        Speaking
    }

    public class VoiceInfo
    {
        internal VoiceInfo(CultureInfo culture)
        {
            Culture = culture;
            Name = "Voce " + culture.Name;
        }

        public string Name { get; private set; }

        public CultureInfo Culture { get; private set; }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo info)
        {
            VoiceInfo = info;
        }

        public VoiceInfo VoiceInfo { get; private set; }
    }

    public class SpeechSynthesizer
    {
        private const string Marker = "[voce] ";

        public SynthesizerState State { get; private set; }

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            var voices = new List<InstalledVoice> { new InstalledVoice(new VoiceInfo(CultureInfo.CurrentCulture)) };
            return voices.AsReadOnly();
        }

        public void SelectVoice(string name)
        {
            foreach (InstalledVoice voice in GetInstalledVoices())
            {
                if (voice.VoiceInfo.Name == name) return;
            }
            throw new ArgumentException("Voce non installata: " + name, "name");
        }

        // The only output there is: the standard output, read at each call.
        public void SetOutputToDefaultAudioDevice()
        {
        }

        public void Speak(string textToSpeak)
        {
            if (string.IsNullOrEmpty(textToSpeak)) return;
            State = SynthesizerState.Speaking;
            Console.Out.WriteLine(Marker + textToSpeak);
            Console.Out.Flush();
            State = SynthesizerState.Ready;
        }

        // Each text is said in full before the call returns, so nothing is ever left queued.
        public void SpeakAsync(string textToSpeak)
        {
            Speak(textToSpeak);
        }

        public void SpeakAsyncCancelAll()
        {
        }
    }
}
