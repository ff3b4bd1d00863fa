/*
 * Deep-copies an object through a System.Text.Json round trip, so only serializable members are
 * copied.
 */
using System.Text.Json;

namespace Fenratra.Core.Utils
{
    public static class DtoUtils
    {
        public static T DeepCopy<T>(this T val) where T : class
        {
            string strVal = JsonSerializer.Serialize(val);
            return JsonSerializer.Deserialize<T>(strVal);
        }
    }
}
