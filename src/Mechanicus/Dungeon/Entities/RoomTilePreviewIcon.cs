/*
 * Spawns red necron pointer markers under this object, each holding a 3D preview of a lord or
 * warrior model, aimed toward the start room. The lord gets a single marker at the centre.
 * Warriors get three markers around the centre, placed either all at once or one by one from a
 * coroutine whose pauses shrink.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Spawn necron pointers with their previews on a room tile
    /// </summary>
    public sealed class RoomTilePreviewIcon : MonoBehaviour
    {
        public void CreateLord(RoomTile roomTile)
        {
            var pointer = Instantiate(AssetLibrary.Get<UIDungeonLibrary>().prefabPointerNecron, transform);
            var preview = Instantiate(AssetLibrary.Get<ExplorationLibrary>().hudNecronLordPreview, pointer.transform);
            // The preview renders the model found under the library's lord reference node,
            // including inactive children, tinted red.
            preview.Show(AssetLibrary.Get<ExplorationLibrary>().nodeNecronLordRef.GetComponentInChildren<NodeRenderer3DModel>(true), Color.red);
            // The preview is scaled ten times relative to the pointer it is parented to.
            preview.transform.localScale = Vector3.one * 10;
            pointer.transform.localPosition = Vector3.zero;
            pointer.gameObject.SafePlayOneShotAttached("event:/UI/UI_EXPLORATION/M_EXPLO_apparition_Necrons_Rouge");
            // Aims the pointer's forward axis at the start room, using world up to keep it
            // upright.
            pointer.transform.LookAt(DungeonManager.map.GetStartRoom().transform.position, Vector3.up);
        }

        public void CreateWarriors(RoomTile roomTile)
        {
            // One appearance sound plays for the whole group here, whereas the sequence plays one
            // sound per warrior.
            gameObject.SafePlayOneShotAttached("event:/UI/UI_EXPLORATION/M_EXPLO_apparition_Necrons_Rouge");
            for (int i = 0; i < 3; i++)
            {
                var pointer = Instantiate(AssetLibrary.Get<UIDungeonLibrary>().prefabPointerNecron, transform);
                var preview = Instantiate(AssetLibrary.Get<ExplorationLibrary>().hudNecronPreview, pointer.transform);
                preview.Show(AssetLibrary.Get<ExplorationLibrary>().nodeNecronWarriorRef.GetComponentInChildren<NodeRenderer3DModel>(true), Color.red);
                preview.transform.localScale = Vector3.one * 10;
                // The three pointers sit 120 degrees apart on a circle of radius 0.5 in the local
                // XZ plane. For example, i = 0 gives (0.5, 0, 0), i = 1 gives (-0.25, 0, 0.433)
                // and i = 2 gives (-0.25, 0, -0.433).
                pointer.transform.localPosition = new Vector3(0.5f * Mathf.Cos(Mathf.Deg2Rad * i * 120), 0, 0.5f * Mathf.Sin(Mathf.Deg2Rad * i * 120));
                pointer.transform.LookAt(DungeonManager.map.GetStartRoom().transform.position, Vector3.up);
            }
        }

        /// <summary>
        /// SEQUENCE
        /// </summary>
        public IEnumerator CreateWarriorsSequence(RoomTile roomTile)
        {
            // Pauses 0.3 s before the first warrior, then 0.2, 0.1 and about 0 after each spawn,
            // so the appearances speed up.
            float wait = 0.3f;
            yield return new WaitForSeconds(wait);
            wait -= 0.1f;
            for (int i = 0; i < 3; i++)
            {
                var nodeDungeonPointer = Instantiate(AssetLibrary.Get<UIDungeonLibrary>().prefabPointerNecron, transform);
                var preview = Instantiate(AssetLibrary.Get<ExplorationLibrary>().hudNecronPreview, nodeDungeonPointer.transform);
                preview.Show(AssetLibrary.Get<ExplorationLibrary>().nodeNecronWarriorRef.GetComponentInChildren<NodeRenderer3DModel>(true), Color.red);
                preview.transform.localScale = Vector3.one * 10;
                nodeDungeonPointer.transform.localPosition = new Vector3(0.5f * Mathf.Cos(Mathf.Deg2Rad * i * 120), 0, 0.5f * Mathf.Sin(Mathf.Deg2Rad * i * 120));
                nodeDungeonPointer.gameObject.SafePlayOneShotAttached("event:/UI/UI_EXPLORATION/M_EXPLO_apparition_Necrons_Rouge");
                nodeDungeonPointer.transform.LookAt(DungeonManager.map.GetStartRoom().transform.position, Vector3.up);

                yield return new WaitForSeconds(wait);
                wait -= 0.1f;
            }
        }
    }
}
