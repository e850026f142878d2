// Stand-in for the missing hidden-string helper of the radio panel's InstrumentSettingsForm. It decodes nothing: each id comes
// back as its own invariant decimal text, so every hidden string stays distinct and stable.
internal static class FrameInspector
{
	public static string GetString(int id)
	{
		return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
