// Stand-in for the missing hidden-string helper of the airspeed tape. It decodes nothing: each id comes
// back as its own invariant decimal text, so every hidden string stays distinct and stable.
internal static class StringResources
{
	public static string dw(int id)
	{
		return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
