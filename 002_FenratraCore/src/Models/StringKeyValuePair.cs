/*
 * Mutable pair of a string key and a string value, both set by the constructor.
 */
namespace Fenratra.Core.Models
{
    public class StringKeyValuePair
    {
        public StringKeyValuePair(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }
        public string Value { get; set; }
    }
}
