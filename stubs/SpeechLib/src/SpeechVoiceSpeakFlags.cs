// Stand-in for SAPI's SpeechLib.SpeechVoiceSpeakFlags: the flags the program passes to Speak.
namespace SpeechLib
{
    public enum SpeechVoiceSpeakFlags
    {
        SVSFlagsAsync = 1,
        SVSFIsXML = 8
    }
}
