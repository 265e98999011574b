/*
 * Maps enum member names to values case-insensitively, building the table once per TTarget in the
 * static constructor. Convert throws KeyNotFoundException for unknown names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvaLio.Core
{
    public static class EnumHelpers<TTarget>
    {
        private static readonly Dictionary<string, TTarget> Dict;

        static EnumHelpers()
        {
            Dict = Enum.GetNames(typeof(TTarget)).ToDictionary(x => x, x => (TTarget)Enum.Parse(typeof(TTarget), x), StringComparer.OrdinalIgnoreCase);
        }

        public static TTarget Convert( string value)
        {
            return Dict[value];
        }
    }
}
