/*
 * Parses comma-separated integers, so "1,,3" gives [1, 3]; blank input gives an empty list, and
 * non-numeric parts make int.Parse throw.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.UI.Common.Helpers;

public static class StringHelper
{
    public static List<int> SplitStringToIntList(string input)
    {
        if (string.IsNullOrWhiteSpace(input))
        {
            return new List<int>();
        }

        return input
            .Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries)
            .Select(int.Parse)
            .ToList();
    }
}
