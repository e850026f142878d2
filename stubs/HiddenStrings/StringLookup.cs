// Stand-in for the missing hidden-string helper of the fuel quantity gauge (cc) and the vertical speed tape (cg). It decodes nothing: each id comes
// back as its own invariant decimal text, so every hidden string stays distinct and stable.
internal static class StringLookup
{
	public static string cc(int id)
	{
		return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	public static string cg(int id)
	{
		return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
