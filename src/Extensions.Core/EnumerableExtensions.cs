/*
 * Returns an existing array itself; any other sequence is copied into a new array by ToArray.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRASATEC.Extensions.Core
{
    public static class EnumerableExtensions
    {
        public static T[] AsArray<T>(this IEnumerable<T> items)
        {
            return items as T[] ?? items.ToArray();
        }
    }
}
