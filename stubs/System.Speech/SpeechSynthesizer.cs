// Stand-in for the Windows speech engine (System.Speech.Synthesis), which Mono does not have.
// It has one installed voice, of the process's current culture. It "says" a text by writing it
// as one line, marked with "[voce] ", to the standard output, and it is Speaking for as long as a
// voice would take to say it: MillisecondsPerCharacter for each character. See README.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading;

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
        private const int MillisecondsPerCharacter = 10;

        // When what has been given to say will have been said.
        private DateTime speakingUntil = DateTime.MinValue;

        public SynthesizerState State
        {
            get { return DateTime.UtcNow < speakingUntil ? SynthesizerState.Speaking : SynthesizerState.Ready; }
        }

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
            SpeakAsync(textToSpeak);
            while (State == SynthesizerState.Speaking)
            {
                Thread.Sleep(1);
            }
        }

        // The text is said after what is still being said.
        public void SpeakAsync(string textToSpeak)
        {
            if (string.IsNullOrEmpty(textToSpeak)) return;
            Console.Out.WriteLine(Marker + textToSpeak);
            Console.Out.Flush();
            DateTime start = State == SynthesizerState.Speaking ? speakingUntil : DateTime.UtcNow;
            speakingUntil = start.AddMilliseconds(textToSpeak.Length * MillisecondsPerCharacter);
        }

        public void SpeakAsyncCancelAll()
        {
            speakingUntil = DateTime.MinValue;
        }
    }
}
