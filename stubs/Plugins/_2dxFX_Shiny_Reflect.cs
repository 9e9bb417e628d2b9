// Stands in for the 2DxFX asset's shiny-reflection sprite effect (_2dxFX_Shiny_Reflect): a component that draws nothing.
using UnityEngine;

/// <summary>Plays a shine over the sprite while enabled; here only its enabled state is kept.</summary>
public class _2dxFX_Shiny_Reflect : MonoBehaviour
{
}
