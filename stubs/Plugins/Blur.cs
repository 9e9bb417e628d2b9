// Stands in for the Standard Assets image effect UnityStandardAssets.ImageEffects.Blur: a camera component that draws nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	/// <summary>Blurs the camera image while enabled; here only its enabled state is kept.</summary>
	public class Blur : MonoBehaviour
	{
	}
}
