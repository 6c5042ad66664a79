/*
 * Cleans up text used for searching: it strips configured unwanted fragments, cuts out a bracketed
 * span, turns separator characters into spaces, and joins a list of strings with commas. Each
 * cleanup step except the underscore and apostrophe replacement can be switched off through
 * application settings. The fragment list is read from settings once, cached, and sorted so that a
 * longer fragment containing a shorter one is tried before it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dune_Explorer.Properties;

namespace Dune_Explorer.Class
{
    static class StringExtension
    {
        /// <summary>
        /// Filled on first use and kept for the life of the process, so later edits to the fragment
        /// setting are not seen.
        /// </summary>
        private static string[] InvalidSearchText;

        #region Static Methods

        private static IEnumerable<string> GetInvalidSearchText()
        {
            // Example: with fragments "DVD" and "DVDRip", the comparer puts "DVDRip" first;
            // removing "DVD" first would leave a stray "Rip" behind.
            return InvalidSearchText ?? (InvalidSearchText = 
                Settings.Default.InvalidSearchTextParts.Cast<string>().OrderBy(i=>i, new InvalidSearchTextComparer()).ToArray());
        }
        public static string RemoveInvalidTextParts(this string text)
        {
            if(!Settings.Default.RemoveInvalidSearchTextParts)
            {
                return text;
            }

            string result = text;
            var getInvalidSearchText = GetInvalidSearchText();
            int index;
            foreach(string invalid in getInvalidSearchText)
            {
                // Only the first occurrence of each fragment is removed, using a case-sensitive,
                // culture-aware match.
                index = result.IndexOf(invalid);
                if (index != -1)
                {
                    result = result.Remove(index, invalid.Length);
                }
            }

            return result;
        }

        public static string RemoveParenthesis(this string text)
        {
            if(!Settings.Default.UserIgnoreParenthesis)
            {
                return text;
            }

            // Cuts from the first opening parenthesis to the last closing one, so "A (x) B (y)"
            // becomes "A ". Square brackets are tried only when no parenthesis span was removed. A
            // missing closer gives lastIndex 0, which fails the check.
            int index = text.IndexOf("(");
            int lastIndex = text.LastIndexOf(")") + 1;
            if(index != -1 && lastIndex > index)
            {
                return text.Remove(index, lastIndex - index);
            }
            index = text.IndexOf("[");
            lastIndex = text.LastIndexOf("]") + 1;
            if (index != -1 && lastIndex > index)
            {
                return text.Remove(index, lastIndex - index);
            }

            return text;
        }

        public static string ReplaceInvalidChars(this string text)
        {
            string result = text;
            result = result.Replace("_", " ");
            result = result.Replace("'", " ");
            if(Settings.Default.IgnoreDotsInSearch)
            {
                result = result.Replace(".", " ");
            }
            return result;
        }

        public static string CombineText(this IEnumerable<string> list)
        {
            // A lazy sequence is enumerated up to three times here and below (Any, First, Skip),
            // so it is re-evaluated each time.
            if(list == null || !list.Any())
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(list.First());
            foreach (var s in list.Skip(1))
            {
                sb.AppendFormat(", {0}", s);
            }
            return sb.ToString();
        }
        #endregion Static Methods

        /*\
         * Class InvalidSearchTextComparer
        \*/
        #region InvalidSearchTextComparer class

        private class InvalidSearchTextComparer : IComparer<string>
        {
            /// <summary>
            /// Returns -1 when x is strictly longer and contains y, and 1 for the reverse; all
            /// other pairs fall back to ordinal order.
            /// </summary>
            public int Compare(string x, string y)
            {
                // Less if bigger and contains
                if (Less(x, y))
                    return -1;
                if (Less(y, x))
                    return 1;
                // Else compare in dictionary
                return string.CompareOrdinal(x, y);
            }

            bool Less(string x, string y)
            {
                return x.Length > y.Length && x.Contains(y);
            }
        }

        #endregion
    }
}
