// Stands in for the AdColony plug-in (global AdColony): showing a video ad prints a line and pays nothing.
public static class AdColony
{
	/// <summary>Shows a video ad of this zone: one output line; true, it was shown.</summary>
	public static bool ShowVideoAd(string zoneId)
	{
		UnityEngine.EngineHost.Output("[AdColony] video shown: " + zoneId);
		return true;
	}
}
