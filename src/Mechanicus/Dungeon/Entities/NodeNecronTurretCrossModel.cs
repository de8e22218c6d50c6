/*
 * Drives the turret's visuals. Initialize fetches an explosion VFX, parents it at the container's
 * origin and hides it. It also takes each mesh's material, records its emission intensity and
 * zeroes it, and hides every particle system. Enable and Disable tween emission back up over 0.3 s
 * or down over 1.5 s and start or stop the particles. Destroy plays the explosion, and
 * RefreshWeapons shows each weapon object from the node's data flags.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using DG.Tweening;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Vfxs;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	public class NodeNecronTurretCrossModel : NodeRenderer3DModel, IInitializable
	{
		[SerializeField] private Transform vfxExplosionContainer = null;
		[SerializeField] private List<MeshRenderer> meshes;
		[SerializeField] private List<ParticleSystem> particles;

		private float baseMatIntensity = 0f;
		private List<Material> matMeshes = new List<Material>();

		private VFX vfxExplosion;

		void IInitializable.Initialize()
		{
			vfxExplosion = VFXManager.Get<VFX>(AssetLibrary.Get<VFXLibrary>().necronPropDestroyed);
			vfxExplosion.gameObject.SetActive(false);
			vfxExplosion.transform.SetParent(vfxExplosionContainer);
			vfxExplosion.transform.localPosition = Vector3.zero;

			foreach(var meshe in meshes)
			{
				// Reading renderer.material gives this renderer its own material instance, so the
				// tweens affect only this turret.
				var mat = meshe.material;
				matMeshes.Add(mat);
				// Each mesh overwrites baseMatIntensity, so Enable restores every material to the
				// value read from the last mesh.
				baseMatIntensity = mat.GetFloat("_EmissionIntensity");
				mat.SetFloat("_EmissionIntensity", 0f);
			}

			foreach(var p in particles)
			{
				p.gameObject.SetActive(false);
			}
		}

		public void RefreshWeapons(NodeNecronTurretCross node)
		{
			node.weaponBottom.SetActive(node.data.bottomIsActive);
			node.weaponLeft.SetActive(node.data.leftIsActive);
			node.weaponTop.SetActive(node.data.topIsActive);
			node.weaponRight.SetActive(node.data.rightIsActive);
		}

		public void Enable()
		{
			foreach(var matMeshe in matMeshes)
			{
				// DOKill stops any emission tween still running on the material, so a later Enable
				// or Disable takes over instead of competing with it.
				matMeshe.DOKill();
				matMeshe.DOFloat(baseMatIntensity, "_EmissionIntensity", .3f);
			}

			foreach(var p in particles)
			{
				p.gameObject.SetActive(true);
				p.Play();
			}
		}

		public void Disable()
		{
			foreach (var matMeshe in matMeshes)
			{
				matMeshe.DOKill();
				matMeshe.DOFloat(0f, "_EmissionIntensity", 1.5f);
			}


			foreach (var p in particles)
			{
				// Particles are stopped but their objects stay active. Enable reactivates them and
				// plays them again.
				p.Stop();
			}
		}

		public void Destroy()
		{
			// The explosion VFX exists only after Initialize has run.
			vfxExplosion.gameObject.SetActive(true);
			vfxExplosion.Play();
		}
	}
}
