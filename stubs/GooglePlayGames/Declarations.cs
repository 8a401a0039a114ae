// Stand-ins for the rest of the Play Games plugin that the first commit's plugin files name: the
// empty types their declarations use, and the null check they call.
using System;

namespace GooglePlayGames.BasicApi
{
	public interface OnStateLoadedListener { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class TurnBasedMatch { }

	public class Invitation { }
}

namespace GooglePlayGames.OurUtils
{
	public static class Misc
	{
		public static T CheckNotNull<T>(T value)
		{
			if (value == null) throw new ArgumentNullException();
			return value;
		}
	}
}
