/*
 * Two enums: the object kinds (none, solid, skinned, cloth, particle) and four quality tiers.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.Rendering;

namespace AmplifyMotion
{
	public enum ObjectType
	{
		None,
		Solid,
		Skinned,
		Cloth,
		Particle
	}

	public enum Quality
	{
		Mobile,
		Standard,
		Standard_SM3,
		SoftEdge_SM3,
	}
} // namespace
