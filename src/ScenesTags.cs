using UnityEngine;
/// <summary>
/// Literals scenes tags.
/// </summary>
public partial class Literals
{
	/// <summary>
	/// Compared as plain strings, so spelling and case must match exactly.
	/// </summary>
	public static class ScenesTags
	{
		public const string Tag_Home = "Home";
		public const string Tag_Splash = "Splash";
	}
}
