// Stand-in for the Unity engine's legacy particles: the renderer and emitters only hold their settings.
namespace UnityEngine
{
	public enum ParticleRenderMode
	{
		Billboard,
		HorizontalBillboard,
		VerticalBillboard
	}

	public class ParticleRenderer : Component
	{
		public ParticleRenderMode particleRenderMode;

		public Material material;
	}

	public class ParticleEmitter : Component
	{
		public float minEnergy, maxEnergy, minSize, maxSize, minEmission, maxEmission;
	}

	public class EllipsoidParticleEmitter : ParticleEmitter
	{
	}
}
