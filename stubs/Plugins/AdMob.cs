// Stands in for the Prime31 AdMob plug-in (Prime31.AdMob): an interstitial is loaded as soon as requested; showing it prints a line.
namespace Prime31
{
	public static class AdMob
	{
		static bool interstitialLoaded;

		/// <summary>Requests an interstitial (Android unit id, iOS unit id); the stand-in has it loaded at once.</summary>
		public static void requestInterstital(string androidAdUnitId, string iosAdUnitId)
		{
			interstitialLoaded = true;
		}

		public static bool isInterstitalReady()
		{
			return interstitialLoaded;
		}

		/// <summary>Shows the loaded interstitial (one output line) and uses it up; without one nothing shows.</summary>
		public static void displayInterstital()
		{
			if (!interstitialLoaded)
			{
				return;
			}
			interstitialLoaded = false;
			UnityEngine.EngineHost.Output("[AdMob] interstitial shown");
			UnityEngine.EngineHost.Away(5);
		}
	}
}
