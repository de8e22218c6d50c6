/*
 * Wraps a RoomTemplateData on a room child; the inspector's Select button makes this template the
 * one the parent RoomTest will load.
 */
using Mechanicus.Data.Missions;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Data.Level
{
    public class RoomTemplate : SerializedMonoBehaviour
    {
        [HideLabel] [HideReferenceObjectPicker]
        [Required]
        public RoomTemplateData data;

        [Button(ButtonSizes.Medium)]
        private void Select()
        {
            GetComponentInParent<RoomTest>().template = this;
        }
    }
}
