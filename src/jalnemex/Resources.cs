/*
 * Holds a slash-terminated path prefix, so appending a name directly gives a full path.
 */
namespace jalnemex
{
	/// <summary>
	/// Resources.
	/// </summary>
	public static class Resources
	{
		public const string PREFABS_UI_SCREENS_ = "prefabs/ui/Screens/";
	}
}
