/*
 * Names the blend operations an image effect can use, from copy to blend.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum BlendMode
	{
		Copy,
		Multiply,
		MultiplyDouble,
		Add,
		AddSmoooth,
		Blend,
	}
}
