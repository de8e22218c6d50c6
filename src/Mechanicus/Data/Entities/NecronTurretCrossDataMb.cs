/*
 * During setup, after the base OnSetup, fills missing reference data from the current mission's
 * random spawn config. On every inspector draw, after the base drawing, it shows or hides each of
 * the node's four weapon objects to match the entity's per-side flags, and does nothing without a
 * node or entity.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronTurretCrossDataMb : EntityDataMb<NodeNecronTurretCross, NecronTurretCross>
    {
        protected override void OnSetup()
        {
            base.OnSetup();

            if (((IEntity) entity).RefData != null)
            {
                return;
            }

            ((IEntity) entity).RefData = DungeonManager.mission.GetRandomSpawnConfig().CreateTurretCrossEntity() as NecronTurretCrossDataBase;
        }

        private void OnWeaponChanged()
        {
            NodeNecronTurretCross node = GetComponentInChildren<NodeNecronTurretCross>();
            if (node == null || entity == null)
            {
                return;
            }

            // Each weapon follows its own flag, so any mix of sides, including none, can be
            // active.
            node.weaponBottom.SetActive(entity.bottomIsActive);
            node.weaponLeft.SetActive(entity.leftIsActive);
            node.weaponTop.SetActive(entity.topIsActive);
            node.weaponRight.SetActive(entity.rightIsActive);
        }

        protected override void OnInspectorGUI()
        {
            base.OnInspectorGUI();
            OnWeaponChanged();
        }
    }
}
