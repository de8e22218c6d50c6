/*
 * Drives the skill bar for one selected unit. Display sets the portrait and calls Refresh, which
 * sorts the unit's equipped action skills into eight fixed equipment slots or into new buttons
 * under skillsContainer. The slot fields and the two lists that Refresh builds are shared state;
 * GetBtnEquipment later reads them to map a numeric index to a button. Enable, Disable,
 * RefreshSkills and Clear walk the direct children of skillsContainer, while Focus and Blur reach
 * every active IBtnEquipment below this object. Subclasses supply the button prefab and extend
 * Display and Hide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using I2.Loc;
using JetBrains.Annotations;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using EquipmentBehaviourMachineSpirit = Mechanicus.Dungeon.Data.Equipments.EquipmentBehaviourMachineSpirit;

namespace Mechanicus.Dungeon.UI
{
    /// <summary>
    /// Each concrete screen chooses the prefab used for skills that have no equipment. The
    /// IUIElement Initialize is empty here.
    /// </summary>
    public abstract class UISkills : MonoBehaviour, IUIElement
    {
        #region Variables

        /// <summary>
        /// Destroyed by ShowDelayed after its half-second wait.
        /// </summary>
        private GameObject loadingRef;

        /// <summary>
        /// Root object that Show and ShowDelayed activate.
        /// </summary>
        public GameObject pivot;
        public Image imgPortrait;

        /// <summary>
        /// Fixed slot widgets, each expected to hold one IBtnEquipment child, found even when
        /// inactive. Refresh maps equipment slots onto them: HANDS to weaponMelee, WEAPON_LEFT and
        /// WEAPON_RIGHT to the range pair, BACKPACK_1 to servoskull, BACKPACK_2 and BACKPACK_3 to
        /// the backpack items, and TENTACLE_LEFT and TENTACLE_RIGHT to the mechadendrites. Field
        /// order matches indices 0 to 7 of GetBtnEquipment.
        /// </summary>
        public UIWeapon weaponMelee;
        public UIWeapon weaponRangeLeft;
        public UIWeapon weaponRangeRight;
        public UIWeapon servoskull;
        public UIWeapon backpackItem2;
        public UIWeapon backpackItem3;
        public UIWeapon mechadendriteLeft;
        public UIWeapon mechadendriteRight;
        
        /// <summary>
        /// Parent of the per-skill buttons that Refresh instantiates. Toggling it shows or hides
        /// the skill row, and Clear, RefreshSkills, Enable and Disable inspect only its direct
        /// children.
        /// </summary>
        [SerializeField] protected GameObject skillsContainer;
        [SerializeField] protected UISkillsPassiveContainer passiveContainer;
        /// <summary>
        /// Optional; each aggro-melee method returns early when it is unassigned.
        /// </summary>
        [SerializeField] protected Transform aggroMeleeContainer;
        [SerializeField] protected TextMeshProUGUI aggroMeleeText;

        /// <summary>
        /// Buttons that Refresh creates for skills without equipment, in the order the skills were
        /// enumerated. GetBtnEquipment exposes the first two as indices 8 and 9. Null until the
        /// first Refresh.
        /// </summary>
        private List<IBtnEquipment> btnEquipmentsSkills;
        /// <summary>
        /// Every button that the last Refresh filled, fixed slots and created buttons alike.
        /// GetBtnEquipment uses it to tell a filled slot from an emptied one. A slot is added again
        /// each time another skill maps to it.
        /// </summary>
        private List<IBtnEquipment> availableBtnEquipments;

        /// <summary>
        /// Looked up lazily by Show and cached; stays null while the canvas holds no such
        /// component.
        /// </summary>
        private UIBtnNoosphere btnNoosphere;
        #endregion

        #region Abstract

        /// <summary>
        /// Instantiated by Refresh for a skill that has no equipment; the prefab must contain an
        /// IBtnEquipment somewhere in its hierarchy.
        /// </summary>
        protected abstract GameObject GetPrefabBtnSkill(ISkill skill);

        protected abstract bool CanDisplaySkill(ISkill skill);

        #endregion

        #region Methods

        public void Initialize()
        {
        }

        /// <summary>
        /// Removes the aggro warning, destroys the created buttons and hides the noosphere button;
        /// pivot and skillsContainer keep their active state.
        /// </summary>
        public virtual void Hide()
        {
            HideAggroMelee();
            Clear();
            
            if (btnNoosphere != null)
                btnNoosphere.Hide();
        }

        /// <summary>
        /// Destroys each direct child of skillsContainer that has an IBtnEquipment on itself or
        /// below it. Unity's Destroy takes effect at the end of the frame, so the loop over the
        /// transform is not disturbed and the buttons can still be found later in the same frame.
        /// </summary>
        private void Clear()
        {
            foreach (Transform transform in skillsContainer.transform)
            {
                var btnEquipment = transform.GetComponentInChildren<IBtnEquipment>();
                if (btnEquipment != null)
                    Destroy(transform.gameObject);
            }
        }

        /// <summary>
        /// Only redraws the existing buttons; which buttons exist is decided by Refresh.
        /// </summary>
        public void RefreshSkills()
        {
            foreach (Transform transform in skillsContainer.transform)
            {
                var btnEquipment = transform.GetComponentInChildren<IBtnEquipment>();
                btnEquipment?.Refresh();
            }
        }

        /// <summary>
        /// Starts the pulse on each fixed slot whose current skill is in the list, tested with
        /// List.Contains. Buttons created under skillsContainer are not touched.
        /// </summary>
        public void StartShiningAllSkills(List<ISkill> skills)
        {
            if (skills.Contains(weaponMelee.GetComponentInChildren<IBtnEquipment>(true).GetSkill()))
                weaponMelee.StartShining();
            if (skills.Contains(weaponRangeLeft.GetComponentInChildren<IBtnEquipment>(true).GetSkill()))
                weaponRangeLeft.StartShining();
            if (skills.Contains(weaponRangeRight.GetComponentInChildren<IBtnEquipment>(true).GetSkill()))
                weaponRangeRight.StartShining();
            if (skills.Contains(servoskull.GetComponentInChildren<IBtnEquipment>(true).GetSkill()))
                servoskull.StartShining();
            if (skills.Contains(backpackItem2.GetComponentInChildren<IBtnEquipment>(true).GetSkill()))
                backpackItem2.StartShining();
            if (skills.Contains(backpackItem3.GetComponentInChildren<IBtnEquipment>(true).GetSkill()))
                backpackItem3.StartShining();
            if (skills.Contains(mechadendriteLeft.GetComponentInChildren<IBtnEquipment>(true).GetSkill()))
                mechadendriteLeft.StartShining();
            if (skills.Contains(mechadendriteRight.GetComponentInChildren<IBtnEquipment>(true).GetSkill()))
                mechadendriteRight.StartShining();
            if (skills.Contains(weaponMelee.GetComponentInChildren<IBtnEquipment>(true).GetSkill()))
                weaponMelee.StartShining();
        }

        /// <summary>
        /// Fades out the pulse on all eight slots, whichever ones were started.
        /// </summary>
        public void StopShiningAllSkills()
        {
            weaponMelee.StopShining();
            weaponRangeLeft.StopShining();
            weaponRangeRight.StopShining();
            servoskull.StopShining();
            backpackItem2.StopShining();
            backpackItem3.StopShining();
            mechadendriteLeft.StopShining();
            mechadendriteRight.StopShining();
        }

        /// <summary>
        /// Activates the bar. The noosphere button is searched on the canvas, inactive objects
        /// included, only while no reference is cached yet.
        /// </summary>
        protected void Show()
        {
            pivot.SetActive(true);
            skillsContainer.SetActive(true);
            
            if(btnNoosphere == null)
                btnNoosphere = UIManager.canvas.GetComponentInChildren<UIBtnNoosphere>(true);
            
            if (btnNoosphere != null)
                btnNoosphere.Show();
        }

        /// <summary>
        /// Hook that both public Display overloads run before refreshing; subclasses override it to
        /// change how the bar appears.
        /// </summary>
        protected virtual void Display()
        {
            Show();
        }

        #region Loading

        /// <summary>
        /// Coroutine: waits half a second of scaled time, then destroys loadingRef and reveals
        /// pivot.
        /// </summary>
        private IEnumerator ShowDelayed()
        {
            yield return new WaitForSeconds(0.5f);
            
            Destroy(loadingRef);
            pivot.SetActive(true);
        }

        #endregion

        /// <summary>
        /// Shows the bar for raw entity data. The entity is passed to Refresh as an IEquipable, and
        /// the portrait sprite and material come from its base data rather than from a map node.
        /// </summary>
        public void Display(EntityData entityData)
        {
            Display();
            Refresh(entityData);

            imgPortrait.sprite = entityData.baseData.sprAvatar;
            imgPortrait.material = entityData.baseData.matAvatar;

        }

        /// <summary>
        /// Shows the bar for a unit on the map. It builds the buttons from the node, sets the
        /// normal avatar, then fills the buff container, found among inactive children too. The
        /// container receives null when the node is not an INodeBuffable.
        /// </summary>
        public virtual void Display(INodeControllable nodeControllable)
        {
            Display();
            Refresh(nodeControllable);

            imgPortrait.sprite = nodeControllable.GetAvatarNormal();
            imgPortrait.material = nodeControllable.GetAvatarMaterial();

            GetComponentInChildren<UIBuffInfoContainer>(true).Populate(nodeControllable as INodeBuffable);
        }

        #region Utils

        /// <summary>
        /// Empties all eight slot buttons, so any slot that the next Refresh does not fill shows
        /// nothing.
        /// </summary>
        private void ResetSkills()
        {
            weaponMelee.GetComponentInChildren<IBtnEquipment>(true).Empty();
            weaponRangeLeft.GetComponentInChildren<IBtnEquipment>(true).Empty();
            weaponRangeRight.GetComponentInChildren<IBtnEquipment>(true).Empty();
            servoskull.GetComponentInChildren<IBtnEquipment>(true).Empty();
            backpackItem2.GetComponentInChildren<IBtnEquipment>(true).Empty();
            backpackItem3.GetComponentInChildren<IBtnEquipment>(true).Empty();
            mechadendriteLeft.GetComponentInChildren<IBtnEquipment>(true).Empty();
            mechadendriteRight.GetComponentInChildren<IBtnEquipment>(true).Empty();
        }

        /// <summary>
        /// Rebuilds the bar from the equipped skills. The order matters: created buttons are
        /// destroyed and slots emptied first, then both lists are replaced, so GetBtnEquipment sees
        /// only this refresh. Skills with equipment go to a fixed slot; each skill without
        /// equipment gets its own new button.
        /// </summary>
        public virtual void Refresh([NotNull] IEquipable iEquipable)
        {
            Clear();

            var offset = 70f;
            var index = 0;

            ResetSkills();
            btnEquipmentsSkills = new List<IBtnEquipment>();
            availableBtnEquipments = new List<IBtnEquipment>();
            // A skill is kept only if it has SkillBehaviourMainBar and its type is ACTION but not
            // NOT_DISPLAYED.
            var tempSkillsAvailable = iEquipable.GetEquipedSkills()
                .Where(skill => skill.Get<SkillBehaviourMainBar>() != null)
                .Where(skill => skill.Get<SkillBehaviourType>().Is(SkillBehaviourType.TYPE.ACTION))
                .Where(skill => !skill.Get<SkillBehaviourType>().Is(SkillBehaviourType.TYPE.NOT_DISPLAYED));
            foreach (var skill in tempSkillsAvailable)
            {
                var equipment = skill.GetEquipment();
                if (equipment != null)
                {
                    // For equipment with the techpriest customization behaviour, the slot declared
                    // by the skill data picks the widget. A slot matching none of the eight shows
                    // nothing. Two skills on one slot re-initialize the same button, and the later
                    // one wins.
                    var data = equipment.Get<EquipmentBehaviourModelCustomizeTechpriest>();
                    if (data != null)
                    {
                        if (skill.GetData().GetEquipmentSlot() == Mechanicus.Data.Customizations.SLOT.HANDS)
                        {
                            weaponMelee.GetComponentInChildren<IBtnEquipment>(true).Initialize(equipment, skill);
                            availableBtnEquipments.Add(weaponMelee.GetComponentInChildren<IBtnEquipment>(true));
                        }

                        if (skill.GetData().GetEquipmentSlot() == Mechanicus.Data.Customizations.SLOT.WEAPON_LEFT)
                        {
                            weaponRangeLeft.GetComponentInChildren<IBtnEquipment>(true).Initialize(equipment, skill);
                            availableBtnEquipments.Add(weaponRangeLeft.GetComponentInChildren<IBtnEquipment>(true));
                        }

                        if (skill.GetData().GetEquipmentSlot() == Mechanicus.Data.Customizations.SLOT.WEAPON_RIGHT)
                        {
                            weaponRangeRight.GetComponentInChildren<IBtnEquipment>(true).Initialize(equipment, skill);
                            availableBtnEquipments.Add(weaponRangeRight.GetComponentInChildren<IBtnEquipment>(true));
                        }

                        if (skill.GetData().GetEquipmentSlot() == Mechanicus.Data.Customizations.SLOT.BACKPACK_1)
                        {
                            servoskull.GetComponentInChildren<IBtnEquipment>(true).Initialize(equipment, skill);
                            availableBtnEquipments.Add(servoskull.GetComponentInChildren<IBtnEquipment>(true));
                        }

                        if (skill.GetData().GetEquipmentSlot() == Mechanicus.Data.Customizations.SLOT.BACKPACK_2)
                        {
                            backpackItem2.GetComponentInChildren<IBtnEquipment>(true).Initialize(equipment, skill);
                            availableBtnEquipments.Add(backpackItem2.GetComponentInChildren<IBtnEquipment>(true));
                        }

                        if (skill.GetData().GetEquipmentSlot() == Mechanicus.Data.Customizations.SLOT.BACKPACK_3)
                        {
                            backpackItem3.GetComponentInChildren<IBtnEquipment>(true).Initialize(equipment, skill);
                            availableBtnEquipments.Add(backpackItem3.GetComponentInChildren<IBtnEquipment>(true));
                        }

                        if (skill.GetData().GetEquipmentSlot() == Mechanicus.Data.Customizations.SLOT.TENTACLE_LEFT)
                        {
                            mechadendriteLeft.GetComponentInChildren<IBtnEquipment>(true).Initialize(equipment, skill);
                            availableBtnEquipments.Add(mechadendriteLeft.GetComponentInChildren<IBtnEquipment>(true));
                        }

                        if (skill.GetData().GetEquipmentSlot() == Mechanicus.Data.Customizations.SLOT.TENTACLE_RIGHT)
                        {
                            mechadendriteRight.GetComponentInChildren<IBtnEquipment>(true).Initialize(equipment, skill);
                            availableBtnEquipments.Add(mechadendriteRight.GetComponentInChildren<IBtnEquipment>(true));
                        }
                    }
                    else
                    {
                        
                        // Other equipment fills a slot only for a base attack. A melee base attack
                        // goes to weaponMelee, and a ranged base attack always goes to
                        // weaponRangeLeft, never to the right slot. Any other skill on such
                        // equipment is not shown.
                        if (skill.GetBehaviourType().Is(SkillBehaviourType.TYPE.ATTACK_MELEE) && skill.GetBehaviourTag().Has(SkillBehaviourTag.TAG.BASE_ATTACK))
                        {
                            weaponMelee.GetComponentInChildren<IBtnEquipment>(true).Initialize(equipment, skill);
                            availableBtnEquipments.Add(weaponMelee.GetComponentInChildren<IBtnEquipment>(true));
                        }

                        if (skill.GetBehaviourType().Is(SkillBehaviourType.TYPE.ATTACK_RANGE) && skill.GetBehaviourTag().Has(SkillBehaviourTag.TAG.BASE_ATTACK))
                        {
                            weaponRangeLeft.GetComponentInChildren<IBtnEquipment>(true).Initialize(equipment, skill);
                            availableBtnEquipments.Add(weaponRangeLeft.GetComponentInChildren<IBtnEquipment>(true));
                        }
                    }
                }
                else
                {
                    // Parented to skillsContainer, so Clear destroys it on the next Refresh or
                    // Hide.
                    var btnEquipment = Instantiate(GetPrefabBtnSkill(skill), skillsContainer.transform);
                    var btnEquipmentComponent = btnEquipment.GetComponentInChildren<IBtnEquipment>(true);
                    btnEquipmentComponent.Initialize(null, skill);

                    btnEquipmentsSkills.Add(btnEquipmentComponent);
                    availableBtnEquipments.Add(btnEquipmentComponent);
                }
            }
        }

        /// <summary>
        /// Maps an index to a button. Indices 0 to 7 are the fixed slots in field order, returned
        /// only if the last Refresh filled them; 8 and 9 are the first two created buttons.
        /// Example: after a Refresh that filled only the melee slot and created one button, index 0
        /// and index 8 return buttons, while index 1 and index 9 return null. Any index above 9
        /// returns null.
        /// </summary>
        [CanBeNull]
        public IBtnEquipment GetBtnEquipment(int index)
        {
            if (index == 0 && availableBtnEquipments.Contains(weaponMelee.GetComponentInChildren<IBtnEquipment>(true)))
            {
                return weaponMelee.GetComponentInChildren<IBtnEquipment>(true);
            }
            if (index == 1 && availableBtnEquipments.Contains(weaponRangeLeft.GetComponentInChildren<IBtnEquipment>(true)))
            {
                
                return weaponRangeLeft.GetComponentInChildren<IBtnEquipment>(true);
            }
            if (index == 2 && availableBtnEquipments.Contains(weaponRangeRight.GetComponentInChildren<IBtnEquipment>(true)))
            {
                return weaponRangeRight.GetComponentInChildren<IBtnEquipment>(true);
            }
            if (index == 3  && availableBtnEquipments.Contains(servoskull.GetComponentInChildren<IBtnEquipment>(true)))
            {
                return servoskull.GetComponentInChildren<IBtnEquipment>(true);
            }
            if (index == 4 && availableBtnEquipments.Contains(backpackItem2.GetComponentInChildren<IBtnEquipment>(true)))
            {
                return backpackItem2.GetComponentInChildren<IBtnEquipment>(true);
            }
            if (index == 5 && availableBtnEquipments.Contains(backpackItem3.GetComponentInChildren<IBtnEquipment>(true)))
            {
                return backpackItem3.GetComponentInChildren<IBtnEquipment>(true);
            }
            if (index == 6 && availableBtnEquipments.Contains(mechadendriteLeft.GetComponentInChildren<IBtnEquipment>(true)))
            {
                return mechadendriteLeft.GetComponentInChildren<IBtnEquipment>(true);
            }
            if (index == 7 && availableBtnEquipments.Contains(mechadendriteRight.GetComponentInChildren<IBtnEquipment>(true)))
            {
                return mechadendriteRight.GetComponentInChildren<IBtnEquipment>(true);
            }
            
            if (btnEquipmentsSkills == null) return null;
            if (index == 8 && btnEquipmentsSkills.Count >= 1)
                return btnEquipmentsSkills[0];
            if (index == 9 && btnEquipmentsSkills.Count >= 2)
                return btnEquipmentsSkills[1];

            return null;
        }
        
        
        /// <summary>
        /// With null, enables every button found under a direct child of skillsContainer. Otherwise
        /// it enables only buttons whose skill is the same reference as one in the set. Unmatched
        /// buttons keep their current state. The set is enumerated again for each button, so a lazy
        /// query is re-run each time.
        /// </summary>
        public void Enable(IEnumerable<ISkill> skills)
        {
            if (skills == null)
            {
                foreach (Transform transform in skillsContainer.transform)
                {
                    var btnEquipment = transform.GetComponentInChildren<IBtnEquipment>();
                    btnEquipment?.Enable();
                }
            }
            else
            {
                foreach (Transform transform in skillsContainer.transform)
                {
                    var btnEquipment = transform.GetComponentInChildren<IBtnEquipment>();
                    if (btnEquipment == null)
                        continue;

                    foreach (var skill in skills)
                    {
                        if (btnEquipment.GetSkill() == skill)
                        {
                            btnEquipment.Enable();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors Enable. A null argument, the default, disables every button; otherwise only
        /// buttons holding one of the given skills are disabled.
        /// </summary>
        public void Disable(IEnumerable<ISkill> skills = null)
        {
            if (skills == null)
            {
                foreach (Transform transform in skillsContainer.transform)
                {
                    var btnEquipment = transform.GetComponentInChildren<IBtnEquipment>();
                    btnEquipment?.Disable();
                }
            }
            else
            {
                foreach (Transform transform in skillsContainer.transform)
                {
                    var btnEquipment = transform.GetComponentInChildren<IBtnEquipment>();
                    if (btnEquipment == null)
                        continue;

                    foreach (var skill in skills)
                    {
                        if (btnEquipment.GetSkill() == skill)
                        {
                            btnEquipment.Disable();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike Enable, searches every IBtnEquipment below this object, but
        /// GetComponentsInChildren skips inactive objects by default. Every button holding the same
        /// skill reference is focused, so more than one can be focused.
        /// </summary>
        public void Focus(ISkill skill)
        {
            foreach (var btnEquipment in GetBtns())
                if (btnEquipment.GetSkill() == skill)
                    btnEquipment.Focus();
        }

        /// <summary>
        /// Blurs every active button below this object, whether it was focused or not.
        /// </summary>
        public void Blur()
        {
            foreach (var btnEquipment in GetBtns())
                btnEquipment.Blur();
        }

        /// <summary>
        /// Takes a fresh component array each time it is enumerated.
        /// </summary>
        private IEnumerable<IBtnEquipment> GetBtns()
        {
            foreach (var btnEquipment in transform.GetComponentsInChildren<IBtnEquipment>())
                yield return btnEquipment;
        }

        /// <summary>
        /// Shows the localized text saying the melee weapon is disabled by aggro.
        /// </summary>
        public void ShowAggroMeleeDisable()
        {
            if (aggroMeleeContainer == null)
                return;
            
            aggroMeleeContainer.gameObject.SetActive(true);
            aggroMeleeText.text = ScriptLocalization.UI.AggroMeleeWeaponDisabled;
        }
        
        /// <summary>
        /// Same container, with the text saying the melee weapon will be disabled.
        /// </summary>
        public void ShowAggroMeleeWillDisable()
        {
            if (aggroMeleeContainer == null)
                return;
            
            aggroMeleeContainer.gameObject.SetActive(true);
            aggroMeleeText.text = ScriptLocalization.UI.AggroMeleeWeaponWillDisabled;
        }
        
        /// <summary>
        /// Also called by Hide, so the warning never outlives the bar.
        /// </summary>
        public void HideAggroMelee()
        {
            if (aggroMeleeContainer == null)
                return;
            
            aggroMeleeContainer.gameObject.SetActive(false);
        }
        

        #endregion

        #endregion
    }
}
