using Mechanicus.ArkMechanicus.Entities;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
    /// <summary>
    /// Info panel for a troop: hands the entity on to every entity widget below it (portrait and
    /// life, stats, attributes).
    /// </summary>
    public class UIArkMechTroopInfo : MonoBehaviour, IUIArkMechEntityData
    {
        public void Populate(EntityData data)
        {
            foreach (IUIArkMechEntityData widget in GetComponentsInChildren<IUIArkMechEntityData>(true))
            {
                if (!ReferenceEquals(widget, this))
                {
                    widget.Populate(data);
                }
            }
        }
    }
}
