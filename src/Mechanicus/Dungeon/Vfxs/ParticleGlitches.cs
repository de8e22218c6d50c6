/*
 * Plays a glitch sound whenever a particle with a new start height shows up in the attached
 * particle system, choosing between two sound events by that height. Each LateUpdate reads the
 * live particles, compares them with the heights stored from the previous frame, and then replaces
 * that store with the current heights.
 */
using System.Linq;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs{
	public class ParticleGlitches:MonoBehaviour {
		ParticleSystem particleSystem;

		float[] oldParticles;

		void Awake(){
			particleSystem = GetComponent<ParticleSystem>();
			oldParticles=new float[0];
		}

		private void LateUpdate(){
			var main = particleSystem.main;
			ParticleSystem.Particle[] systemParticles = new ParticleSystem.Particle[main.maxParticles];
			int count =particleSystem.GetParticles(systemParticles);

			for (int i = 0; i < count; i++) {
				ParticleSystem.Particle particle = systemParticles[i];
				// A particle counts as already seen when its start height matches any stored
				// value. Heights below 0.001 play nothing, 0.05 plays the first event, and 0.3
				// plays the second.
				if (oldParticles.Contains(particle.startSize3D.y))
					continue;
				if (particle.startSize3D.y >= 0.001f) {
					if (particle.startSize3D.y < 0.125f)
						gameObject.SafePlayOneShotAttached("event:/SFX/Glitch/M_EXPLO_Glitch_Petits");
					else
						gameObject.SafePlayOneShotAttached("event:/SFX/Glitch/M_EXPLO_Glitch_Larges");
				}
			}
			oldParticles = new float[particleSystem.main.maxParticles];
			for (int i = 0; i < count; i++) {
				ParticleSystem.Particle particle = systemParticles[i];
				oldParticles[i] = particle.startSize3D.y;
			}
		}
	}
}
