/*
 * Pairs a progress message with a percentage; the constructor sets the text and resets Percent to
 * 0, and nothing limits Percent's range.
 */
namespace DfrLibrary
{
    public class Progress
    {
        private string _progressStr;
        private int _percent;

        public Progress(string progressStr)
        {
            ProgressStr = progressStr;
            Percent = 0;
        }

        public string ProgressStr { get => _progressStr; set => _progressStr = value; }
        public int Percent { get => _percent; set => _percent = value; }
    }
}
