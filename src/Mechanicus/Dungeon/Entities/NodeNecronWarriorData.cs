/*
 * Necron warrior node data adds a localized unit name, tactical points starting at 1 of 1, and a
 * buff container to the shared controllable data.
 */
using Mechanicus.Data.Entities;
using System;

namespace Mechanicus.Dungeon.Entities
{
    [Serializable]
    public class NodeNecronWarriorData : NodeControllableData<NecronWarriorDataBase, NodeNecronWarrior, NecronWarrior, NodeNecronWarriorData>
    {
        private string unitName;
        public int tacticalPointMax;
        public int tacticalPoint;
        public Mechanicus.Dungeon.Data.Buffs.BuffContainer buffs = new Mechanicus.Dungeon.Data.Buffs.BuffContainer();

        /// <summary>
        /// Carries unitName from the live object onto the loaded one.
        /// </summary>
        protected override void Inject(NodeNecronWarriorData oldData, NodeNecronWarriorData newData)
        {
            newData.unitName = oldData.unitName;
        }

        public override void Setup(NecronWarrior entity)
        {
            base.Setup(entity);
            this.unitName = entity.baseData.unitName;
            this.tacticalPoint = 1;
            this.tacticalPointMax = 1;
        }

        public override void Initialize(NodeNecronWarrior node)
        {
            base.Initialize(node);
            // Buffs start empty each time Initialize runs.
            this.buffs = new Mechanicus.Dungeon.Data.Buffs.BuffContainer();
        }

        public string GetName()
        {
            // unitName serves as the key for the I2 Localization translation lookup.
            return I2.Loc.LocalizationManager.GetTranslation(unitName);
        }
    }
}
