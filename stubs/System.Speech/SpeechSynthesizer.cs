// Stand-in for the System.Speech assembly, which Mono does not have: the synthesizer writes what
// it would say, with the culture of the selected voice, to standard output.
using System;
using System.Globalization;

namespace System.Speech.Synthesis
{
    public enum VoiceGender { NotSet, Male, Female, Neutral }

    public enum VoiceAge { NotSet = 0, Child = 10, Teen = 15, Adult = 30, Senior = 65 }

    public class SpeechSynthesizer : IDisposable
    {
        private CultureInfo culture = CultureInfo.CurrentCulture;

        public void SelectVoiceByHints(VoiceGender gender, VoiceAge age, int voiceAlternate, CultureInfo culture)
        {
            this.culture = culture;
        }

        public void Speak(string textToSpeak)
        {
            Console.WriteLine("[speech " + culture.Name + "] " + textToSpeak);
        }

        public void Dispose()
        {
        }
    }
}
