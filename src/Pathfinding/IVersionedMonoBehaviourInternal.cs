/*
 * Upgrades serialized data from the given version, told whether it runs on the Unity thread.
 */
namespace Pathfinding {
	public interface IVersionedMonoBehaviourInternal {
		int OnUpgradeSerializedData(int version, bool unityThread);
	}

}
