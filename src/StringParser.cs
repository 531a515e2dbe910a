/*
 * Parses values out of strings: ParseNumberFromString keeps only the digit characters, and
 * DateStringToDateTime reads a yyyyMMddHHmmss timestamp with an optional signed hhmm offset and
 * returns it as local time.
 */
using System;
using System.Linq;

namespace wInPTV
{
    public class StringParser
    {
        public int ChannelStringToInt(String channel)
        {
            return 0;
        }
        public string ParseNumberFromString(string Str)
        {
            // For "ch 12a" the result is "12"; input without digits gives an empty string.
            string result = "";
            foreach (char c in Str)
                if (c >= '0' && c <= '9')
                    result += c.ToString();

            return result;
        }

        public StringParser()
        {
        }

        public DateTime DateStringToDateTime(string Str)
        {
            // A null input returns this default value.
            DateTime result = new DateTime();
            if (Str != null)
            {
                // The first fourteen characters must be digits; shorter or non-numeric input
                // throws here, outside the try.
                int year = Convert.ToInt32(Str.Substring(0, 4));
                Str = Str.Remove(0, 4);
                int month = Convert.ToInt32(Str.Substring(0, 2));
                Str = Str.Remove(0, 2);
                int day = Convert.ToInt32(Str.Substring(0, 2));
                Str = Str.Remove(0, 2);
                int hours = Convert.ToInt32(Str.Substring(0, 2));
                Str = Str.Remove(0, 2);
                int minutes = Convert.ToInt32(Str.Substring(0, 2));
                Str = Str.Remove(0, 2);
                int seconds = Convert.ToInt32(Str.Substring(0, 2));
                Str = Str.Remove(0, 2);
                try
                {
                    if (Str.Contains("-"))
                    {
                        result = new DateTime(year, month, day, hours, minutes, seconds, 0);
                        int tz = Convert.ToInt32(Str.Replace('-', ' ').Trim());
                        // Offset is read as hhmm, so "-0530" adds 5 hours 30 minutes.
                        result = result.AddMinutes(tz / 100 * 60 + tz % 100);
                    }
                    else if (Str.Contains("+"))
                    {
                        result = new DateTime(year, month, day, hours, minutes, seconds, 0);
                        int tz = Convert.ToInt32(Str.Replace('+', ' ').Trim());
                        // With a remainder of " +0100", tz is 100, so 60 minutes are subtracted
                        // and 12:00 becomes 11:00, bringing the time to UTC.
                        result = result.AddMinutes(-(tz / 100 * 60 + tz % 100));
                    }
                    else
                    {
                        result = new DateTime(year, month, day, hours, minutes, seconds, 0);
                    }
                    // The value's kind is Unspecified, which ToLocalTime treats as UTC before
                    // converting to local time.
                    result = result.ToLocalTime();
                }
                catch
                {
                    // Invalid date parts or an unreadable offset fall back to five days before
                    // now.
                    result = DateTime.Now.AddDays(-5);
                }
            }

            return result;
        }

    }
}
