// Stands in for Unity Ads (UnityEngine.Advertisements): a video is always ready; showing one prints a line and pays nothing.
namespace UnityEngine.Advertisements
{
	/// <summary>Options for Advertisement.Show (the game sets none).</summary>
	public class ShowOptions
	{
	}

	public static class Advertisement
	{
		/// <summary>True: the stand-in always has a video ready.</summary>
		public static bool IsReady()
		{
			return true;
		}

		/// <summary>Shows the video of this placement: one output line, no reward.</summary>
		public static void Show(string placementId, ShowOptions options)
		{
			EngineHost.Output("[Unity Ads] video shown: " + placementId);
			EngineHost.Away(15);
		}
	}
}
