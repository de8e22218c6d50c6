/*
 * Fills a character panel for one techpriest: life and armour bars, name, portrait, level,
 * customization gauge, level-up cost, skill tree summary, stat lines and equipment. Populate casts
 * the given entity, drops the skill-tree subscription held on the previous techpriest, redraws
 * everything through Refresh and subscribes Refresh to the new techpriest's skill-tree event, so
 * skill changes redraw the panel. While enabled, the panel also listens to a static
 * resource-change event that recomputes the XP cost shown by the cost handler. Most view
 * references are optional and are skipped when unassigned.
 */
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Data.Equipments;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using I2.Loc;
using UI = I2.Loc.ScriptLocalization.UI;
using Update1 = I2.Loc.ScriptLocalization.Update1;

public class UIArkMechEntityInfo : MonoBehaviour, IUIArkMechEntityData
{
    [SerializeField] private UIArkMechTechpriestStat prefabStatLine;
    [SerializeField] private Transform trContainerStats;
    [SerializeField] private UIArkMechCostHandler costHandler;
    /// <summary>
    /// Shown when the skill tree summary reports no unlocked skills, at half opacity.
    /// </summary>
    [SerializeField] private TextMeshProUGUI labelLevelUpWarning;

    [SerializeField] private TextMeshProUGUI buttonSkillTreeLabel;
    public List<UIArkMechEntityAttribute> attributes = new List<UIArkMechEntityAttribute>();
    
    private TechpriestData techpriestData;

    public TextMeshProUGUI name;
    public UIArkMechEntityRename entityRename;
    public Image portrait;
    public UIArkMechTechpriestCustomizationGauge customizationGauge;
    public HUDEntityLife hudEntityLife;
    public TextMeshProUGUI level;
    public UIArkMechTechpriestSkillTreeResume skillTreeResume;
    public UIPrefabContainer equipmentContainer;

    /// <summary>
    /// The techpriest whose OnSkillTreeDataChanged currently holds this panel's Refresh handler,
    /// kept so the handler can be removed later.
    /// </summary>
    private TechpriestData currentlyListening;

    public void Populate(EntityData data)
    {
        // Any entity that is not a TechpriestData leaves this field null.
        techpriestData = data as TechpriestData;

        // Removing the old handler first means switching techpriests stops refreshes from the
        // previous one, and populating the same one twice does not attach Refresh twice.
        Unlisten();
        Refresh();

        if (techpriestData != null)
        {
            techpriestData.OnSkillTreeDataChanged += Refresh;
            currentlyListening = techpriestData;
            if (entityRename != null)
                entityRename.SetData(techpriestData);
        }
    }

    private void OnEnable()
    {
        // The handler is removed in OnDisable, so a disabled panel ignores resource changes.
        ArkMechanicusConfig.OnResourceDataValueChanged += OnResourceDataValueChanged;
    }

    private void OnDisable()
    {
        ArkMechanicusConfig.OnResourceDataValueChanged -= OnResourceDataValueChanged;
        // After disabling, skill-tree changes no longer redraw the panel until Populate is called
        // again.
        Unlisten();
    }

    private void OnResourceDataValueChanged(int value)
    {
        if (costHandler == null)
            return;
        
        // The event's value is not used; the cost is recomputed from the techpriest's current
        // level.
        int nextLevelXP = AssetLibrary.Get<MechanicusLibrary>().techpriestXpConfig.GetXPForNextLevel(techpriestData.level);
        // A negative XP requirement is treated as nothing to show, so the cost handler is hidden.
        if (nextLevelXP < 0)
        {
            costHandler.gameObject.SetActive(false);
            return;
        }
        
        costHandler.gameObject.SetActive(true);
        costHandler.Initialize(nextLevelXP, true, false, false, false);
    }

    private void Unlisten()
    {
        if (currentlyListening != null)
        {
            currentlyListening.OnSkillTreeDataChanged -= Refresh;
            currentlyListening = null;
        }
    }

    private void Refresh()
    {
        hudEntityLife.Reveal();
        hudEntityLife.SetHealth(
            techpriestData.GetLife(),
            (int)techpriestData.attributes.GetValue<AttributeHPMax>());
        hudEntityLife.SetArmorPhysical((int)techpriestData.attributes.GetValue<AttributeArmorPhysicalMax>());
        hudEntityLife.SetArmorEnergetic((int)techpriestData.attributes.GetValue<AttributeArmorEnergeticMax>());
        
        name.text = techpriestData.GetName();
        if (techpriestData != null)
        {
            portrait.sprite = techpriestData.GetInfo().avatarEnabled;
            portrait.material = techpriestData.GetInfo().matAvatar;
        }
        
        if (level != null)
        {
            level.text = I2LocalizationManager.Format(Update1.HUB_Character_Level, new object[] { techpriestData.level.ToString() });
        }

        if (customizationGauge != null)
        {
            customizationGauge.Populate(techpriestData);
        }

        if (costHandler != null)
        {
            // The argument is ignored, so any value works for a direct refresh of the cost.
            OnResourceDataValueChanged(-1);
        }

        UITab tab = GetComponentInChildren<UITab>();
        if (tab != null)
        {
            // Every refresh brings the panel back to its first tab.
            tab.ShowTab(tab.tabs[0]);
        }

        if (buttonSkillTreeLabel != null){
            // The button reads as level-up when the config allows a level-up, otherwise it shows
            // the disciplines label.
            buttonSkillTreeLabel.text = ArkMechanicusConfig.CanLevelUp(techpriestData) ? Update1.UI_BtnLevelUp : UI.BtnDisciplines;
        }
        

        if (skillTreeResume != null)
        {
            skillTreeResume.Populate(techpriestData);

            if (labelLevelUpWarning != null)
            {
                // Only the alpha changes to 0.5; the label keeps its red, green and blue.
                labelLevelUpWarning.color = new Color(labelLevelUpWarning.color.r, labelLevelUpWarning.color.g, labelLevelUpWarning.color.b, 0.5f);
                labelLevelUpWarning.gameObject.SetActive(!skillTreeResume.HasUnlockedSkills(techpriestData));
            }
        }

        if (trContainerStats != null){
            RefreshStats();
        }

        if (equipmentContainer != null)
        {
            // Equipment views are rebuilt from scratch, one per equipment returned by the
            // techpriest.
            equipmentContainer.Clear();

            foreach (IEquipment equipment in techpriestData.GetEquipments()){
                UIEquipment.Create(equipmentContainer.transform, equipment);
            }
        }
    }

    private void RefreshStats(){
        //Clear Stats
        foreach (Transform child in trContainerStats){
            // Destroy takes effect at the end of the frame, so the old lines are still children
            // while the new ones are added after them.
            Destroy(child.gameObject);
        }

        UIArkMechTechpriestStat uiLine = null;
        //Stats
        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_AttributeHPMax + ": ", techpriestData.attributes.Get<AttributeHPMax>().GetValue().ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_AttributeArmorEnergeticMax + ": ", techpriestData.attributes.Get<AttributeArmorEnergeticMax>().GetValue().ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_AttributeArmorPhysicalMax + ": ", techpriestData.attributes.Get<AttributeArmorPhysicalMax>().GetValue().ToString());

        
        
        uiLine = Instantiate(prefabStatLine, trContainerStats);
        // Damage gets a leading plus sign, so a value of 3 shows as "+3".
        uiLine.Init(UI.Stat_AttributeDamage + ": ", "+" + techpriestData.attributes.Get<AttributeDamage>().GetValue().ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        // Critical gets a plus sign and percent sign, so 5 shows as "+5%".
        uiLine.Init(UI.Stat_AttributeCritical + ": ", "+" + techpriestData.attributes.Get<AttributeCritical>().GetValue().ToString() + "%");

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_AttributeMovementRangeMax + ": ", techpriestData.attributes.Get<AttributeMovementRangeMax>().GetValue().ToString());

        
        

        //Statistics
        uiLine = Instantiate(prefabStatLine, trContainerStats);
        // These lines read lifetime counters from the techpriest's statistics rather than
        // attributes.
        uiLine.Init(UI.Stat_DamageDealt_Name + ": ", techpriestData.statistics.statDamageDealt.ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_CriticalDealt_Name + ": ", techpriestData.statistics.statCriticalAttacks.ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_EnemiesKilled_Name + ": ", techpriestData.statistics.statEnemiesKilled.ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_Foot_Name + ": ", techpriestData.statistics.statFoot.ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_DamageSuffered_Name + ": ", techpriestData.statistics.statDamageSuffered.ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_Death_Name + ": ", techpriestData.statistics.statDeath.ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_CPExtracted_Name + ": ", techpriestData.statistics.statCPExtracted.ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_EnemiesScanned_Name + ": ", techpriestData.statistics.statEnemiesScanned.ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_Dodge_Name + ": ", techpriestData.statistics.statDodgeAttack.ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_ArmorBroken_Name + ": ", techpriestData.statistics.statArmorBroken.ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_Deployments_Name + ": ", techpriestData.statistics.statDeployments.ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_AugmentsEquiped_Name + ": ", techpriestData.statistics.statAugmentEquiped.ToString());

        uiLine = Instantiate(prefabStatLine, trContainerStats);
        uiLine.Init(UI.Stat_Repair_Name + ": ", techpriestData.statistics.statPointsRepaired.ToString());
    }
}
