// Stand-in for the maker's common library BLCommon (StringExtensions and the object/collection
// extensions): null-safe tests and conversions.
using System.Collections;

namespace BLCommon
{
    public static class StringExtensions
    {
        public static bool IsNullorEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }
    }

    public static class ObjectExtensions
    {
        /// <summary>
        /// True for null or a sequence without elements (arrays, lists, any collection).
        /// </summary>
        public static bool IsNullOrEmpty(this IEnumerable source)
        {
            if (source == null) return true;
            if (source is ICollection collection) return collection.Count == 0;
            IEnumerator enumerator = source.GetEnumerator();
            return !enumerator.MoveNext();
        }

        /// <summary>
        /// The object's text; "" for null.
        /// </summary>
        public static string ObjectToString(this object obj)
        {
            return obj == null ? "" : obj.ToString() ?? "";
        }

        /// <summary>
        /// The object's text as an int; 0 when it does not parse.
        /// </summary>
        public static int TryToInt(this object obj)
        {
            return int.TryParse(obj.ObjectToString().Trim(), out int value) ? value : 0;
        }
    }
}
