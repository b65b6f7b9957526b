/*
 * Two static string helpers. One returns the text after the first occurrence of a start marker and
 * before the next end marker. The other applies one `Replace`, with two values from
 * `rennenex.util.j.ah`, to a non-null string and returns null for null.
 */
namespace rennenex.util
{
    using System;

    public class StringConvert
    {
        public static string GetStringBetween(string sourceString, string firstString, string lastString)
        {
            string str = string.Empty;
            try
            {
                // Only the first occurrence of `firstString` counts. Example: source `"a[b]c"`
                // with `"["` and `"]"` gives index 1, startIndex 2, endIndex 3, result `"b"`; a
                // missing start marker leaves the result empty.
                int index = sourceString.IndexOf(firstString);
                if (index > -1)
                {
                    int startIndex = index + firstString.Length;
                    if (lastString != null)
                    {
                        int endIndex = sourceString.IndexOf(lastString, startIndex, sourceString.Length - startIndex);
                        // `IndexOf` returns -1 when `lastString` is absent after `startIndex`,
                        // which makes the difference negative, so the result stays empty.
                        if ((endIndex - startIndex) >= 0)
                        {
                            str = sourceString.Substring(startIndex, endIndex - startIndex);
                        }
                    }
                    else
                    {
                        // A null `lastString` means take everything from the marker to the end of
                        // the source.
                        str = sourceString.Substring(startIndex, sourceString.Length - startIndex);
                    }
                }
            }
            catch
            {
                // Any exception, such as a null `sourceString` or `firstString`, is turned into an
                // empty string rather than propagated.
                str = "";
            }
            return str;
        }

        public static string ToSqlString(string str)
        {
            if (str != null)
            {
                return str.Replace(rennenex.util.j.ah("JwA="), rennenex.util.j.ah("JwAnAA=="));
            }
            return null;
        }
    }
}
