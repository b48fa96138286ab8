// Stand-in for SAPI's SpeechLib.SpObjectToken and ISpeechObjectTokens: a voice and a list of them.
namespace SpeechLib
{
    public class SpObjectToken
    {
        internal SpObjectToken(string id)
        {
            Id = id;
        }

        internal string Id { get; private set; }
    }

    public interface ISpeechObjectTokens
    {
        SpObjectToken Item(int Index);
    }

    internal class SpObjectTokens : ISpeechObjectTokens
    {
        private readonly SpObjectToken[] tokens;

        internal SpObjectTokens(SpObjectToken[] tokens)
        {
            this.tokens = tokens;
        }

        public SpObjectToken Item(int Index)
        {
            return tokens[Index];
        }
    }
}
