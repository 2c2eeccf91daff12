// Stand-in for the ads service host (the rewarded-video SDK of the game's mobile build, not rebuilt here): it shows no video,
// so every request answers "not shown"; only a test's own call, setting Shown, makes it answer "shown".
using System;

namespace Ads
{
	public static class RewardVideo
	{
		/// <summary>Set only by a test's own call: requests then answer "shown".</summary>
		public static bool Shown;

		/// <summary>A fetch (preload) gets no answer; a show answers at once: shown if Shown is set, else notShown.</summary>
		public static void Show(bool fetch, Action shown, Action notShown)
		{
			if (fetch) return;
			if (Shown) shown();
			else notShown();
		}
	}
}
