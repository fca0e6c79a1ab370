/*
 * Converts uppercase Latin text to Greek capitals of the same shape, word by word, and separately
 * sorts space-separated words by length. ConvertToGreek pads parentheses with spaces and splits on
 * spaces. It passes a token to ProcessString only when the token holds none of the twelve Latin
 * letters that ProcessString has no mapping for, so no word is half converted. WordSorter wraps
 * each word in a WordItem and orders the items with WordLengthComparer.
 */
using System.Collections;
using System.Text;

namespace seDataTransfer.Obj.Connectivity.Helpers
{
    public class sedfNormalizeData
    {
        /// <summary>
        /// A null srcStr throws at Trim, and an empty one returns an empty string. Example:
        /// KATO(BIO) becomes the tokens KATO, (BIO) and an empty token; all three are converted,
        /// and the trimmed result is ΚΑΤΟ (ΒΙΟ), with a space added before the parenthesis.
        /// </summary>
        public static string ConvertToGreek(string srcStr)
        {
            string result = null;
            char[] greekNotation = new char[] { 'Q', 'W', 'R', 'U', 'S', 'D', 'F', 'G', 'J', 'L', 'C', 'V' };

            //Trim, make all ('(') => (' (') and all (')') => (') '), to make sure that every parenthesized part of a string is seperated by a space
            srcStr = srcStr.Trim().Replace("(", " (").Replace(")", ") ");
            srcStr = srcStr.Replace("'", "΄");
            //Split with space delimiter
            string[] arr = srcStr.Split(new char[] { ' ' });
            //Foreach substring
            foreach (string s in arr)
            {
                //If substring contains any of {Q, W, R, U, S, D, F, G, J, L, C, V}, just copy it
                //Else process it, replacing corresponding values
                result += " " + (s.IndexOfAny(greekNotation) == -1 ? ProcessString(s) : s).Replace(" (", "(").Replace(") ", ")");
            }
            return result.Trim();
        }

        /// <summary>
        /// Maps fourteen uppercase Latin letters to Greek capitals; lowercase letters and all other
        /// characters pass through unchanged.
        /// </summary>
        private static string ProcessString(string a)
        {
            a = a.Replace("E", "Ε");
            a = a.Replace("Y", "Υ");
            a = a.Replace("T", "Τ");
            a = a.Replace("I", "Ι");
            a = a.Replace("O", "Ο");
            a = a.Replace("P", "Ρ");
            a = a.Replace("A", "Α");
            a = a.Replace("H", "Η");
            a = a.Replace("K", "Κ");
            a = a.Replace("Z", "Ζ");
            a = a.Replace("X", "Χ");
            a = a.Replace("B", "Β");
            a = a.Replace("N", "Ν");
            a = a.Replace("M", "Μ");
            return a;
        }
    }

    internal struct WordItem
    {
        public int Index;
        public int Length;
        public string Word;
    }

    /// <summary>
    /// Orders WordItem values by Length alone, in ascending order; the cast fails for any other
    /// object type.
    /// </summary>
    class WordLengthComparer : IComparer
    {
        public int Compare(object first, object second)
        {
            if (((WordItem)first).Length < ((WordItem)second).Length)
            {
                return -1;
            }
            else if (((WordItem)first).Length > ((WordItem)second).Length)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }

    class WordSorter
    {
        private string _text;
        private ArrayList _items;
        public WordSorter(string text)
        {
            _text = text;
        }
        /// <summary>
        /// Runs of spaces yield empty words, which sort first because their length is zero.
        /// ArrayList.Sort is not stable, so words of equal length may change order.
        /// </summary>
        public string SortByLength()
        {
            string[] words = _text.Split(new char[] {' '});
            int count = words.Length;
            StringBuilder builder = new StringBuilder(count);
            _items = new ArrayList(count);
            WordItem item;
            IComparer comparer;
            for (int i = 0; i < count; i++)
            {
                item = new WordItem();
                item.Index = i;
                item.Length = words[i].Length;
                item.Word = words[i];
                _items.Add(item);
            }
            comparer = new WordLengthComparer();
            _items.Sort(comparer);
            foreach (WordItem sorted in _items)
            {
                builder.AppendFormat((string.Format("{0} ", sorted.Word)));
            }
            return builder.ToString().Trim();
        }
    }
}
