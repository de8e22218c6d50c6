/*
 * Holds the shared UI assets (button configs, prefabs, blueprint sprites and one color pair per
 * skill category) and maps skills or skill-tree types to their color pair. Both lookups only read
 * serialized fields, so a color pair left unassigned in the inspector comes back as null.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.HUD;
using Sirenix.Utilities;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.Libraries
{
    [ScriptExecution(-9999)]
    public class UILibrary : AssetLibrary
    {
        public UIFullButtonConfig skillActive;
        public UIFullButtonConfig skillPassive;
        
        public ColorPair Attack;
        public ColorPair Support;
        public ColorPair Troop;
        
        public ColorPair Explorator;
        public ColorPair Secutor;
        public ColorPair RunePriest;
        public ColorPair LexMechanic;
        public ColorPair Enginseer;
        public ColorPair Dominus;

        public HUDEntityLife prefabHudEntityLife;
        public UIEquipment prEquipment;
        public UIEquipmentInfos prEquipmentInfos;
        public UIBlueprint prBlueprint;
        public GameObject prBtnSkill;
        public UIArkMechCostHandler prCostHandler;
        
        public Sprite sprBlueprintNormal;
        public Sprite sprBlueprintNormalCP;
        public Sprite sprBlueprintHighlight;
        public Sprite sprBlueprintHighlightCP;
        public Sprite sprBlueprintPressed;
        public Sprite sprBlueprintPressedCP;

        public Sprite sprCanticleUnknow;

        /// <summary>
        /// Nothing to prepare, because every value here is a public field filled in the inspector.
        /// </summary>
        protected override void Initialize() { }

        /// <summary>
        /// Checks run in a fixed order and the first match wins, so a behaviour type that reports
        /// several kinds gets the earliest one: a type matching both SECUTOR and ATTACK_MELEE
        /// returns Secutor. Class kinds come first, then TROOP, then either attack kind, then
        /// SUPPORT. A type matching none also falls back to Support.
        /// </summary>
        public ColorPair GetColorPair(Skill skill){
            SkillBehaviourType type = skill.Get<SkillBehaviourType>();
            if(type.Is(SkillBehaviourType.TYPE.EXPLORATOR))
                return Explorator;
            if(type.Is(SkillBehaviourType.TYPE.SECUTOR))
                return Secutor;
            if(type.Is(SkillBehaviourType.TYPE.RUNEPRIEST))
                return RunePriest;
            if(type.Is(SkillBehaviourType.TYPE.LEXMECHANIC))
                return LexMechanic;
            if(type.Is(SkillBehaviourType.TYPE.ENGINSEER))
                return Enginseer;
            if(type.Is(SkillBehaviourType.TYPE.DOMINUS))
                return Dominus;
            if(type.Is(SkillBehaviourType.TYPE.TROOP))
                return Troop;
            if(type.Is(SkillBehaviourType.TYPE.ATTACK_MELEE) || type.Is(SkillBehaviourType.TYPE.ATTACK_RANGE))
                return Attack;
            if(type.Is(SkillBehaviourType.TYPE.SUPPORT))
                return Support;
            return Support;
        }

        /// <summary>
        /// Covers only the six class trees. Any other TYPE value returns null, so callers must
        /// check the result.
        /// </summary>
        public ColorPair GetColorPair(Data.Customizations.SkillTree.TYPE type)
        {
            switch (type)
            {
                case Data.Customizations.SkillTree.TYPE.EXPLORATOR:
                    return Explorator;
                case Data.Customizations.SkillTree.TYPE.SECUTOR:
                    return Secutor;
                case Data.Customizations.SkillTree.TYPE.RUNEPRIEST:
                    return RunePriest;
                case Data.Customizations.SkillTree.TYPE.LEXMECHANIC:
                    return LexMechanic;
                case Data.Customizations.SkillTree.TYPE.ENGINSEER:
                    return Enginseer;
                case Data.Customizations.SkillTree.TYPE.DOMINUS:
                    return Dominus;
            }

            return null;
        }
    }
}
