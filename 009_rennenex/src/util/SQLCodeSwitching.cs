/*
 * Rewrites SQL text between two keyword tables: it upper-cases the input, then replaces each entry
 * of one private `Columns` array with the entry at the same index in the other. The two nested
 * structs own these arrays, filled by their static constructors, along with named constants for
 * `CASE WHEN`, `THEN`, `ELSE`, `END`, `OR`, `AND` and their Chinese forms. `SQLCodeToEN` and
 * `SQLCodeToCN` differ only in which array is searched and which supplies the replacement.
 */
namespace rennenex.util
{
    using System;

    public static class SQLCodeSwitching
    {
        public static string SQLCodeToEN(string sql)
        {
            // Upper-casing first lets matches ignore the caller's case, but the whole result comes
            // back upper-case, string literals included; a null `sql` throws
            // `NullReferenceException` here.
            sql = sql.ToUpper();
            // The bound comes from the English array, so both arrays must have equal length or
            // indexing the other throws `IndexOutOfRangeException`. Replacements run in array
            // order, so an earlier one can change text a later entry would have matched.
            for (int i = 0; i < SqlFunctionEnColumn.Columns.Length; i++)
            {
                sql = sql.Replace(SqlFunctionCnColumn.Columns[i], SqlFunctionEnColumn.Columns[i]);
            }
            return sql;
        }

        public static string SQLCodeToCN(string sql)
        {
            sql = sql.ToUpper();
            for (int i = 0; i < SqlFunctionEnColumn.Columns.Length; i++)
            {
                // Same pass as `SQLCodeToEN` with the arrays swapped, so converting to CN and back
                // restores the keywords but not the original letter case.
                sql = sql.Replace(SqlFunctionEnColumn.Columns[i], SqlFunctionCnColumn.Columns[i]);
            }
            return sql;
        }

        private struct SqlFunctionCnColumn
        {
            public static readonly string[] Columns;
            public const string CASEWHEN = "[如果]";
            public const string THEN = "[则]";
            public const string ELSE = "[否则]";
            public const string END = "[如果完]";
            public const string OR = "[或者]";
            public const string AND = "[并且]";

            static SqlFunctionCnColumn()
            {
                string[] textArray1 = new string[] { rennenex.util.j.ah("WwCCWZxnXQA="), rennenex.util.j.ah("WwAZUl0A"), rennenex.util.j.ah("WwAmVBlSXQA="), rennenex.util.j.ah(""), rennenex.util.j.ah("WwAWYgWAXQA="), rennenex.util.j.ah("WwB2XhROXQA=") };
                Columns = textArray1;
            }
        }

        private struct SqlFunctionEnColumn
        {
            public static readonly string[] Columns;
            public const string CASEWHEN = "CASE WHEN";
            public const string THEN = "THEN";
            public const string ELSE = "ELSE";
            public const string END = "END";
            /// <summary>
            /// `OR` and `AND` carry surrounding spaces so only space-delimited words match; for
            /// example `" OR "` does not match inside `"ORDER BY"`.
            /// </summary>
            public const string OR = " OR ";
            public const string AND = " AND ";

            static SqlFunctionEnColumn()
            {
                string[] textArray1 = new string[] { rennenex.util.j.ah("QwBBAFMARQAgAFcASABFAE4A"), rennenex.util.j.ah("VABIAEUATgA="), rennenex.util.j.ah("RQBMAFMARQA="), rennenex.util.j.ah("RQBOAEQA"), rennenex.util.j.ah("IABPAFIAIAA="), rennenex.util.j.ah("IABBAE4ARAAgAA==") };
                Columns = textArray1;
            }
        }
    }
}
