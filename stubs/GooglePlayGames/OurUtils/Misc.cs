// Stand-in for the Play Games plugin: its argument check helper (not the plugin's code).
using System;

namespace GooglePlayGames.OurUtils
{
	public static class Misc
	{
		// Hands the value back, or throws when it is null.
		public static T CheckNotNull<T>(T value)
		{
			if (value == null)
				throw new ArgumentNullException();
			return value;
		}
	}
}
