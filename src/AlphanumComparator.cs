using System;
using System.Collections.Generic;

namespace NetSpot
{
    /// <summary>
    /// Compares strings in natural order: runs of digits compare by number, so "Net 2" comes
    /// before "Net 10". Other text compares case-insensitively.
    /// </summary>
    public class AlphanumComparator : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            if (x == null || y == null)
                return string.Compare(x, y, StringComparison.Ordinal);

            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                int result;
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int si = i, sj = j;
                    while (i < x.Length && char.IsDigit(x[i])) i++;
                    while (j < y.Length && char.IsDigit(y[j])) j++;
                    string a = x.Substring(si, i - si).TrimStart('0'), b = y.Substring(sj, j - sj).TrimStart('0');
                    result = (a.Length != b.Length) ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
                }
                else
                {
                    result = string.Compare(x[i].ToString(), y[j].ToString(), StringComparison.CurrentCultureIgnoreCase);
                    i++;
                    j++;
                }
                if (result != 0)
                    return result;
            }
            // A shorter string that is a prefix of the other comes first; equal-looking strings
            // fall back to ordinal order, so distinct keys never compare equal.
            int rest = (x.Length - i).CompareTo(y.Length - j);
            return (rest != 0) ? rest : string.CompareOrdinal(x, y);
        }
    }
}
