// Stand-in for the missing hidden-string helper of the navigation display settings dialog. It decodes nothing: each id comes
// back as its own invariant decimal text, so every hidden string stays distinct and stable.
internal static class k
{
	public static string fe(int id)
	{
		return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
