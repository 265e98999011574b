/*
 * Groups an index, a word and a button name into one record.
 */
namespace TorvaLio.Core
{
    public class ButtonsContent
    {
        public int Index { get; set; }
        public string Word { get; set; }
        public string ButtonName { get; set; }
    }
}
