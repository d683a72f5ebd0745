/*
 * Joins codec names into one comma-separated string.
 */
using System.Collections.Generic;
using System.Linq;

namespace ElleLia.Common
{
    public static class CodecParser
    {
        public static string CreateStringCodecs(IEnumerable<string> codecs)
        {
            var result = string.Empty;

            if (codecs == null)
            {
                return result;
            }

            // For example, ["PCMU", "G729"] becomes "PCMU,G729," and then has its trailing comma
            // removed. An empty sequence stays "".
            result = codecs.Aggregate(result, (current, codec) => current + string.Format("{0},", codec));

            if (result.EndsWith(","))
            {
                result = result.Remove(result.Length - 1);
            }

            return result;
        }
    }
}
