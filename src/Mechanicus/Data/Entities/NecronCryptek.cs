/*
 * Plays a Necron unit whose setup and refresh go to its node and whose name comes from baseData.
 * As it is not IEntityMechanicus, its awakeLevel shows in the inspector.
 */
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronCryptek : EntityControllable<NecronCryptekDataBase,Dungeon.Entities.NodeNecronCryptek>, IEntityNecron
    {
        protected override void SetupData()
        {
            Node.data.Setup(this);
        }

        public override void RefreshData()
        {
            Node.RefreshSearch();
        }

        public override string GetName()
        {
            return baseData.unitName;
        }
    }
}
