/*
 * Holds fifteen shared string-to-int tables as static fields. The static constructor assigns none
 * of them, so each stays null until other code assigns it, and a lookup before that throws a
 * NullReferenceException.
 */
using System.Collections.Generic;

internal class LookupTables
{
	internal static Dictionary<string, int> TableH;

	internal static Dictionary<string, int> TableI;

	internal static Dictionary<string, int> TableJ;

	internal static Dictionary<string, int> TableK;

	internal static Dictionary<string, int> TableL;

	internal static Dictionary<string, int> TableN;

	internal static Dictionary<string, int> TableO;

	internal static Dictionary<string, int> TableP;

	internal static Dictionary<string, int> TableQ;

	internal static Dictionary<string, int> TableR;

	internal static Dictionary<string, int> TableS;

	internal static Dictionary<string, int> TableT;

	internal static Dictionary<string, int> TableU;

	internal static Dictionary<string, int> TableV;

	internal static Dictionary<string, int> TableW;

	/// <summary>
	/// Its body is empty, so running it leaves every table null.
	/// </summary>
	static LookupTables()
	{

	}
}
