/*
 * Turns raw text into nullable values, returning null rather than throwing whenever the input is
 * null, empty or not convertible. The methods share no state, and the numeric, date and boolean
 * parsers rely on Convert and catch every exception it raises.
 */
using System;
using System.Text.RegularExpressions;

namespace WeltaTra
{
    public static class Parser
    {        
        public static Nullable<Guid> ParseGuid(string guidToParse)
        {
            if (String.IsNullOrEmpty(guidToParse))
                return null;

            // Three forms are accepted: 32 bare hex digits; hyphenated 8-4-4-4-12 groups with
            // optional braces or parentheses; and comma-separated hex values holding a nested
            // brace group of eight.
            string guidPattern = @"^[A-Fa-f0-9]{32}$|" +
                                 @"^({|\()?[A-Fa-f0-9]{8}-([A-Fa-f0-9]{4}-){3}[A-Fa-f0-9]{12}(}|\))?$|" +
                                 @"^({)?[0xA-Fa-f0-9]{3,10}(, {0,1}[0xA-Fa-f0-9]{3,6}){2}, {0,1}({)([0xA-Fa-f0-9]{3,4}, {0,1}){7}[0xA-Fa-f0-9]{3,4}(}})$";

            Regex theReg = new Regex(guidPattern);
            Match theMatch = theReg.Match(guidToParse);

            if (theMatch.Success)
            {
                try
                {
                    // Only strings that match the pattern reach the constructor, and a match it
                    // still rejects falls into the catch and yields null.
                    return new Guid(guidToParse);
                }
                catch (FormatException)
                {
                    return null;
                }
            }

            return null;
        }

        public static Nullable<DateTime> ParseDateTime(string dateTimeToParse)
        {
            if (String.IsNullOrEmpty(dateTimeToParse))
                return null;

            try
            {
                // Text is read using the current culture, so the same string can parse
                // differently, or fail, on another machine.
                DateTime d = Convert.ToDateTime(dateTimeToParse);

                return d;
            }
            catch
            {
                return null;
            }
        }

        public static string ParseStringToNull(string stringToParse)
        {
            if (String.IsNullOrEmpty(stringToParse))
                return null;

            return stringToParse;
        }

        public static Nullable<Int32> ParseInt32(string integerToParse)
        {
            if (String.IsNullOrEmpty(integerToParse))
                return null;

            try
            {
                // Decimal text such as "12.5" and out-of-range text such as "3000000000" both
                // throw here and end as null.
                Int32 i = Convert.ToInt32(integerToParse);
                return i;
            }
            catch
            {
                return null;
            }
        }

        public static Nullable<Int64> ParseInt64(string integerToParse)
        {
            if (String.IsNullOrEmpty(integerToParse))
                return null;

            try
            {
                Int64 i = Convert.ToInt64(integerToParse);
                return i;
            }
            catch
            {
                return null;
            }
        }

        public static Nullable<double> ParseDouble(string doubleToParse)
        {
            if (String.IsNullOrEmpty(doubleToParse))
                return null;

            try
            {
                double d = Convert.ToDouble(doubleToParse);
                return d;
            }
            catch
            {
                return null;
            }
        }

        public static Nullable<bool> ParseBoolean(string booleanToParse)
        {
            if (String.IsNullOrEmpty(booleanToParse))
                return null;

            try
            {
                // Accepts "true" or "false" in any letter case, while "1" or "yes" throws and
                // returns null.
                bool b = Convert.ToBoolean(booleanToParse);
                return b;
            }
            catch
            {
                return null;
            }
        }

        public static string ParseString(string stringToParse)
        {
            // Empty text becomes null so that absent and blank values look alike to callers, while
            // whitespace-only text is returned unchanged.
            if (String.IsNullOrEmpty(stringToParse))
                return null;

            return stringToParse;
        }
    }
}
