/*
 * Applies one of three particle presets on every frame, chosen by the shared static particleIndex,
 * to this object's renderer and ellipsoid emitter. Setting the index anywhere switches every
 * instance.
 */
using System;
using UnityEngine;

[Serializable]
public class ParticleRenderScript : MonoBehaviour
{
	[NonSerialized]
	public static int particleIndex;

	private ParticleRenderer pr;

	private ParticleEmitter pe;

	public Material[] mats;

	public virtual void Start()
	{
		// Components are found by type name. If there is no ellipsoid emitter, pe stays null and
		// Update sets only the renderer.
		pr = (ParticleRenderer)GetComponent("ParticleRenderer");
		pe = (ParticleEmitter)GetComponent("EllipsoidParticleEmitter");
		if (pe == null)
		{
			print("pe is null");
		}
	}

	public virtual void Update()
	{
		if (particleIndex == 0)
		{
			pr.particleRenderMode = ParticleRenderMode.Billboard;
			// Preset 0 uses mats[0] and preset 1 uses mats[1], so the array needs at least two
			// entries.
			pr.material = mats[0];
			if (pe == null)
			{
				return;
			}
			pe.particleEmitter.minEnergy = 1.5f;
			pe.particleEmitter.maxEnergy = 2f;
			pe.particleEmitter.minSize = 1f;
			pe.particleEmitter.maxSize = 2f;
			pe.particleEmitter.minEmission = 20f;
			pe.particleEmitter.maxEmission = 30f;
		}
		else if (particleIndex == 1)
		{
			pr.particleRenderMode = ParticleRenderMode.HorizontalBillboard;
			pr.material = mats[1];
			if (pe == null)
			{
				return;
			}
			pe.particleEmitter.minEnergy = 0.1f;
			pe.particleEmitter.maxEnergy = 0.2f;
			pe.particleEmitter.minSize = 0.01f;
			pe.particleEmitter.maxSize = 0.03f;
			pe.particleEmitter.minEmission = 0.25f;
			pe.particleEmitter.maxEmission = 0.5f;
		}
		else if (particleIndex == 2)
		{
			// Preset 2 changes only the render mode, so the material and emitter values from the
			// previous preset remain. Any other index changes nothing.
			pr.particleRenderMode = ParticleRenderMode.VerticalBillboard;
		}
	}
}
