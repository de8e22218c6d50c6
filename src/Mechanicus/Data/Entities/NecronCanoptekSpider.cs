/*
 * Plays a Necron unit whose setup and refresh go to its node and whose name comes from baseData.
 * Not being IEntityMechanicus, it shows awakeLevel in the inspector.
 */
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronCanoptekSpider : EntityControllable<NecronCanoptekSpiderDataBase, Dungeon.Entities.NodeNecronCanoptekSpider>, IEntityNecron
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
