/*
 * Pairs a numeric ID with a string value.
 */
namespace TorvaLio.Core
{
    public class Item
    {
        public int ID { get; set; }
        public string Value { get; set; }
    }
}
