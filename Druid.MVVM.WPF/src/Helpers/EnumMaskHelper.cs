using System;
using System.Collections.Generic;
using System.Linq;

namespace Druid.MVVM.WPF.Helpers
{
    /// <summary>The flags of a [Flags] enum that are set in a mask.</summary>
    public static class EnumMaskHelper<T> where T : struct
    {
        /// <summary>
        /// Each declared value whose bits are all set in the mask, in declaration order; with
        /// ignoreZero the value 0 (the "none" member) is left out.
        /// </summary>
        public static IEnumerable<T> MaskToList(T mask, bool ignoreZero)
        {
            var maskBits = Convert.ToUInt64(mask);
            return Enum.GetValues(typeof(T)).Cast<T>().Distinct()
                .Where(v =>
                {
                    var bits = Convert.ToUInt64(v);
                    return bits == 0 ? !ignoreZero && maskBits == 0 : (maskBits & bits) == bits;
                })
                .ToList();
        }
    }
}
