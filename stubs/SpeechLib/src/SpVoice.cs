// Stand-in for SAPI's SpeechLib.SpVoice (a sound device): the one voice "speaks" by writing the
// text to standard output.
using System;

namespace SpeechLib
{
    public class SpVoice
    {
        private static readonly SpObjectToken consoleVoice = new SpObjectToken("Console");

        public SpVoice()
        {
            Voice = consoleVoice;
        }

        public SpObjectToken Voice { get; set; }

        /// <summary>The installed voices; here only the console voice.</summary>
        public ISpeechObjectTokens GetVoices(string RequiredAttributes, string OptionalAttributes)
        {
            return new SpObjectTokens(new[] { consoleVoice });
        }

        /// <summary>Writes Text to standard output and returns the stream number 1.</summary>
        public int Speak(string Text, SpeechVoiceSpeakFlags Flags)
        {
            Console.WriteLine("[" + Voice.Id + " voice] " + Text);
            return 1;
        }
    }
}
