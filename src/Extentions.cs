using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace wInPTV
{
    public static class Extentions
    {
        /// <summary>
        /// The characters from x up to, but not including, y.
        /// </summary>
        public static string SubstringFromXToY(this string s, int x, int y)
        {
            return s.Substring(x, y - x);
        }

        /// <summary>
        /// Turns literal \uXXXX escapes into their characters.
        /// </summary>
        public static string ReplaceUnicode(this string s)
        {
            return Regex.Replace(s, @"\\u([0-9A-Fa-f]{4})", m => ((char)int.Parse(m.Groups[1].Value, NumberStyles.HexNumber)).ToString());
        }

        public static bool IsToday(this DateTime d)
        {
            return d.Date == DateTime.Today;
        }

        /// <summary>
        /// True when the string holds the pattern, where ? stands for any one character.
        /// </summary>
        public static bool ContainsWildcard(this string s, string pattern)
        {
            return Regex.IsMatch(s, Regex.Escape(pattern).Replace(@"\?", "."));
        }

        /// <summary>
        /// Runs the action on the control's thread.
        /// </summary>
        public static void SafeInvoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
