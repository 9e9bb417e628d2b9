// Stands in for the Android vibration plug-in's namespace (AndroidVibrationPlugin), imported by Button.MinigamesAndScreens.cs; nothing from it is called.
namespace AndroidVibrationPlugin
{
	/// <summary>Placeholder so the namespace exists; the game makes no vibration call.</summary>
	public static class AndroidVibration
	{
	}
}
