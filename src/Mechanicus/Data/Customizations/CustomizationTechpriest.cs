/*
 * Builds a techpriest model and dresses it from its equipment. CustomizationTechpriest keeps one
 * prefab per MODEL, clones it, calls Initialize on the clone and then Refresh. Initialize builds
 * the SLOT lookups for the nine body slots and the three backpack items and shows the default
 * look, so it must run before Refresh or Show. Refresh sets the cloth material and animator
 * floats, then saves and shows each equipment's look per slot and picks one backpack. Save calls
 * record what ShowSavedModel returns to, while Show only changes what is visible, so a previewed
 * look can be reverted.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;

namespace Mechanicus.Data.Customizations
{
    /// <summary>
    /// Asset holding the prefab templates; NORMAL is the only MODEL and the only one requested.
    /// </summary>
    public class CustomizationTechpriest : SerializedScriptableObject
    {
        public enum MODEL
        {
            NORMAL
        }

        /// <summary>
        /// Serialized through Odin; a missing entry makes GetModel return null, and
        /// InstanciateModel then returns null.
        /// </summary>
        [SerializeField]
        private Dictionary<MODEL, CustomizationTechpriestModel> templates;

        private CustomizationTechpriestModel GetModel()
        {
            return GetModel(MODEL.NORMAL);
        }

        private CustomizationTechpriestModel GetModel(MODEL model)
        {
            // TryGetValue leaves result null when the key is absent, so a missing model does not
            // throw.
            templates.TryGetValue(model, out CustomizationTechpriestModel result);
            return result;
        }

        [CanBeNull]
        public CustomizationTechpriestModel InstanciateModel(TechpriestInfo info, IEnumerable<IEquipment> equipments, IEnumerable<ISkill> skills)
        {
            CustomizationTechpriestModel template = GetModel();

            if (template == null)
            {
                return null;
            }

            // Works on a clone, so the template prefab is not changed here; template is then
            // rebound to the clone's component.
            GameObject gameObject = Instantiate(template.gameObject);

            template = gameObject.GetComponent<CustomizationTechpriestModel>();
            // Initialize must come first, because Refresh uses the animator and slot dictionary
            // that Initialize creates.
            template.Initialize();
            template = RefreshModel(info, template, equipments, skills);

            return template;
        }

        /// <summary>
        /// Public so an existing instance can be dressed again without cloning; it returns the same
        /// model that Refresh was called on.
        /// </summary>
        public CustomizationTechpriestModel RefreshModel(TechpriestInfo info, CustomizationTechpriestModel model, IEnumerable<IEquipment> equipments, IEnumerable<ISkill> skills)
        {
            return model.Refresh(info, equipments, skills);
        }
    }

    [RequireComponent(typeof(Animator))]
    public class CustomizationTechpriestModel : MonoBehaviour
    {
        private Animator animator;

        /// <summary>
        /// Applied at the start of every Refresh, before equipment parameters, so equipment values
        /// win: a default of 0 followed by an equipment value of 1 leaves the float at 1.
        /// </summary>
        [UnityEngine.SerializeField]
        [Required]
        private List<AnimatorParameter> defaultAnimatorParameters;

        [UnityEngine.SerializeField]
        private CustomizationTechpriestModelSlot head;

        [UnityEngine.SerializeField]
        private CustomizationTechpriestModelSlot arm;

        [UnityEngine.SerializeField]
        private CustomizationTechpriestModelSlot torso;

        [UnityEngine.SerializeField]
        private CustomizationTechpriestModelSlot leg;

        [UnityEngine.SerializeField]
        private CustomizationTechpriestModelSlot tentacleLeft;

        [UnityEngine.SerializeField]
        private CustomizationTechpriestModelSlot tentacleRight;

        [UnityEngine.SerializeField]
        private CustomizationTechpriestModelSlot weaponLeft;

        [UnityEngine.SerializeField]
        private CustomizationTechpriestModelSlot weaponRight;

        [UnityEngine.SerializeField]
        private CustomizationTechpriestModelSlot hands;

        [UnityEngine.SerializeField]
        private CustomizationTechpriestModelBackpack backpack;

        /// <summary>
        /// Built in Initialize and keyed by each slot's own slot value; two serialized slots with
        /// the same value make Add throw.
        /// </summary>
        private Dictionary<SLOT, CustomizationTechpriestModelSlot> cachedSlots;
        public GameObject prefabBackpackEquipment;

        /// <summary>
        /// Backpack slot chosen by Refresh: reset to BACKPACK_1 each time, then raised to the
        /// backpack SLOT with the largest underlying enum value among the equipped items.
        /// </summary>
        private SLOT savedBackpackChoose;

        public Animator Animator
        {
            get
            {
                return animator;
            }
        }
        
        [Serializable]
        struct AnimatorParameter
        {
            public string name;
            public float value;
        }

        /// <summary>
        /// Yields the nine body slot fields in a fixed order; every caller handles the backpack
        /// separately.
        /// </summary>
        private IEnumerable<CustomizationTechpriestModelSlot> GetSlots()
        {
            //Dirty solution but it's the easiest to configure
            yield return head;
            yield return arm;
            yield return torso;
            yield return leg;
            yield return tentacleLeft;
            yield return tentacleRight;
            yield return weaponLeft;
            yield return weaponRight;
            yield return hands;
        }
        
        public void Initialize()
        {
            // Sets up the lookups that every later Show, Save and Refresh call relies on.
            animator = GetComponent<Animator>();
            cachedSlots = new Dictionary<SLOT, CustomizationTechpriestModelSlot>();

            foreach (var slot in GetSlots())
            {
                cachedSlots.Add(slot.slot, slot);
                slot.Initialize(this);
            }

            // The backpack builds its own three-item lookup; the default look shown next makes
            // BACKPACK_1 the visible backpack.
            backpack.Initialize(this);
            
            //ArtPipeline
            ShowDefault();
        }

        /// <summary>
        /// Inspector button that passes the model to each slot's Cache and fills each backpack
        /// item's serialized cachedObjects from its object names; those objects are what the item's
        /// Show and Hide later toggle.
        /// </summary>
        [Button(ButtonSizes.Medium)]
        public void Cache()
        {
            foreach(var slot in GetSlots())
            {
                slot.Cache(this);
            }

            backpack.Cache(this);
            
            //ArtPipeline
            ShowDefault();
        }

        /// <summary>
        /// Every body slot shows its DEFAULT item, and only the BACKPACK_1 item is active.
        /// </summary>
        private void ShowDefault()
        {
            foreach (var slot in GetSlots())
            {
                slot.Show(SLOT_ITEM.DEFAULT);
            }
            backpack.Show(SLOT.BACKPACK_1);
        }

        public CustomizationTechpriestModel Refresh(TechpriestInfo info, IEnumerable<IEquipment> equipments, IEnumerable<ISkill> skills)
        {
            // Only renderers still using the library's default cloth get the techpriest's
            // material, so once it is replaced, a later Refresh on this instance leaves that cloth
            // unchanged.
            foreach(Renderer renderer in GetComponentsInChildren<Renderer>())
            {
                if(renderer.sharedMaterial == AssetLibrary.Get<MechanicusLibrary>().techpriestDefaultClothMaterial)
                {
                    renderer.material = info.defaultClothMaterial;
                }
            }

            // Reset so that the backpack choice reflects only this equipment list.
            savedBackpackChoose = SLOT.BACKPACK_1;
            foreach(AnimatorParameter parameter in defaultAnimatorParameters)
            {
                animator.SetFloat(parameter.name, parameter.value);
            }

            foreach (IEquipment loot in equipments)
            {
                // Equipment without this behaviour is skipped entirely, including the slot and
                // backpack handling.
                EquipmentBehaviourModelCustomizeTechpriest behaviourModelCustomizeTechpriest = loot.Get<EquipmentBehaviourModelCustomizeTechpriest>();
                if (behaviourModelCustomizeTechpriest == null)
                {
                    continue;
                }
                // Named objects are searched for anywhere under the model and only activated;
                // missing names are ignored, and nothing is deactivated here.
                foreach(string objectName in behaviourModelCustomizeTechpriest.GetObjectsToShow())
                {
                    Transform t = transform.FindDeepChild(objectName);
                    if (t == null)
                    {
                        continue;
                    }

                    t.gameObject.SetActive(true);
                }

                Dictionary<string, float> animatorParameters = behaviourModelCustomizeTechpriest.GetAnimatorParameters();
                if(animatorParameters != null)
                {
                    foreach(KeyValuePair<string, float> entry in animatorParameters)
                    {
                        animator.SetFloat(entry.Key, entry.Value);
                    }
                }

            	// GetSlot returns null for any SLOT with no body slot, and that equipment then
            	// skips this block.
            	CustomizationTechpriestModelSlot slotModel = GetSlot(loot.GetInfo().Slot);
            	if(slotModel != null)
            	{
                    // Save and Show receive the same values: Save for what ShowSavedModel later
                    // restores, Show for what is displayed now.
                    slotModel.Save(loot.GetInfo().SlotItem);
                    slotModel.Save(behaviourModelCustomizeTechpriest.GetEquipmentType(), behaviourModelCustomizeTechpriest.GetEquipmentLevel());

                    slotModel.Show(loot.GetInfo().SlotItem);
                    slotModel.Show(behaviourModelCustomizeTechpriest.GetEquipmentType(), behaviourModelCustomizeTechpriest.GetEquipmentLevel());
                }

            	if(CustomizationConfig.SLOT_BACKPACK.Contains(loot.GetInfo().Slot))
            	{
            		if(loot.GetInfo().Slot > savedBackpackChoose)
            		{
            			savedBackpackChoose = loot.GetInfo().Slot;
            		}
            	}
            }

            // The choice is fixed only after the first pass, and the second pass needs it:
            // backpack.Save writes into the saved backpack item and backpack.Show into the visible
            // one.
            backpack.Save(savedBackpackChoose);
            backpack.Show(savedBackpackChoose);
            foreach (IEquipment loot in equipments)
            {
                EquipmentBehaviourModelCustomizeTechpriest behaviourModelCustomizeTechpriest = loot.Get<EquipmentBehaviourModelCustomizeTechpriest>();
                if (behaviourModelCustomizeTechpriest == null)
                {
                    continue;
                }

                if(!CustomizationConfig.SLOT_BACKPACK.Contains(loot.GetInfo().Slot))
                {
                    continue;
                }

                // Every backpack piece is stored under its own SLOT inside the single chosen
                // backpack item, whose slot lookup must contain that SLOT or the indexer throws.
                backpack.Save(loot.GetInfo().Slot, behaviourModelCustomizeTechpriest.GetEquipmentType(), behaviourModelCustomizeTechpriest.GetEquipmentLevel());
                backpack.Show(loot.GetInfo().Slot, behaviourModelCustomizeTechpriest.GetEquipmentType(), behaviourModelCustomizeTechpriest.GetEquipmentLevel());
            }

            return this;
        }

        [CanBeNull]
        private CustomizationTechpriestModelSlot GetSlot(SLOT slot)
        {
            cachedSlots.TryGetValue(slot, out var result);
            return result;
        }

        /// <summary>
        /// Displays a look without saving it, so ShowSavedModel can undo it.
        /// </summary>
        public void Show(SLOT slot, SLOT_ITEM slotItem = SLOT_ITEM.DEFAULT, EQUIPMENT equipment = EQUIPMENT.NONE, EQUIPMENT_LEVEL level = EQUIPMENT_LEVEL.LVL_1, Material material = null)
        {
        	if(CustomizationConfig.SLOT_BACKPACK.Contains(slot))
        	{
        		// A backpack slot above the saved choice first makes that slot's backpack item the
        		// visible one; otherwise the current item stays visible and receives the
        		// equipment.
        		if(slot > savedBackpackChoose)
        		{
        			backpack.Show(slot);
        		}

        		backpack.Show(slot, equipment, level, material);
        	}
        	else
        	{
	            // Non-backpack slots show both the item variant and the equipment model; slots
	            // with no body slot are ignored.
	            CustomizationTechpriestModelSlot modelSlot = GetSlot(slot);
	            if (modelSlot != null)
	            {
	                modelSlot.Show(slotItem, material);
	                modelSlot.Show(equipment, level, material);
	            }
	        }
        }

        /// <summary>
        /// Restores the saved look, backpack first.
        /// </summary>
        public void ShowSavedModel()
        {
            backpack.ShowSavedModel();
            foreach (var slot in GetSlots())
            {
                slot.ShowSavedModel();
            }
        }
    }

    /// <summary>
    /// Holds the three backpack items, one of them visible at a time; equipment is routed to an
    /// item through two tracked SLOT values.
    /// </summary>
    [Serializable]
    public class CustomizationTechpriestModelBackpack
    {
        [SerializeField]
        private CustomizationTechpriestModelBackpackItem backpack1;

        [SerializeField]
        private CustomizationTechpriestModelBackpackItem backpack2;

        [SerializeField]
        private CustomizationTechpriestModelBackpackItem backpack3;

        /// <summary>
        /// Keyed by each item's backpackNumber and filled in Initialize, where a repeated number
        /// makes Add throw.
        /// </summary>
        private Dictionary<SLOT, CustomizationTechpriestModelBackpackItem> cachedBackpack;
        /// <summary>
        /// Item that is currently visible, set by Show(SLOT) and used by the equipment Show
        /// overload.
        /// </summary>
        private SLOT backpack;
        /// <summary>
        /// Item chosen by Save(SLOT); equipment Save and ShowSavedModel go to it, so Save(SLOT)
        /// must be called first.
        /// </summary>
        private SLOT savedBackpack;

        private IEnumerable<CustomizationTechpriestModelBackpackItem> GetBackpacks()
        {
            yield return backpack1;
            yield return backpack2;
            yield return backpack3;
        }

        public void Initialize(CustomizationTechpriestModel model)
        {
            backpack1.Initialize(model);
            backpack2.Initialize(model);
            backpack3.Initialize(model);

            cachedBackpack = new Dictionary<SLOT, CustomizationTechpriestModelBackpackItem>();
            foreach (var backpackItem in GetBackpacks())
                cachedBackpack.Add(backpackItem.backpackNumber, backpackItem);
        }

        public void Cache(CustomizationTechpriestModel model)
        {
            backpack1.Cache(model);
            backpack2.Cache(model);
            backpack3.Cache(model);
        }

        public void Save(SLOT backpack)
        {
            savedBackpack = backpack;
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException if savedBackpack is not one of the three
        /// backpackNumber values.
        /// </summary>
        public void Save(SLOT slot, EQUIPMENT equipment, EQUIPMENT_LEVEL level)
        {
            cachedBackpack[savedBackpack].Save(slot, equipment, level);
        }

        /// <summary>
        /// Activates the matching item's objects and hides the other items along with their slots.
        /// </summary>
        public void Show(SLOT backpack)
        {
            this.backpack = backpack;
            foreach (var backpackItem in GetBackpacks())
            {
                if (backpackItem.backpackNumber == backpack)
                    backpackItem.Show();
                else
                    backpackItem.Hide();
            }
        }

        public void Show(SLOT slot, EQUIPMENT equipment, EQUIPMENT_LEVEL level, Material material = null)
        {
            cachedBackpack[backpack].Show(slot, equipment, level, material);
        }

        /// <summary>
        /// Makes the saved item visible before restoring its slots, since switching hides the other
        /// items.
        /// </summary>
        public void ShowSavedModel()
        {
            Show(savedBackpack);
            cachedBackpack[savedBackpack].ShowSavedModel();
        }
    }

    /// <summary>
    /// One backpack variant: the objects it activates and the equipment slots it carries.
    /// </summary>
    [Serializable]
    public class CustomizationTechpriestModelBackpackItem
    {
        public SLOT backpackNumber;

        [SerializeField]
        private List<string> objectsToShow;
        
        /// <summary>
        /// Filled only by Cache from the names in objectsToShow, skipping names not found under the
        /// model; Show and Hide toggle exactly these objects.
        /// </summary>
        [SerializeField]
        [DisableInEditorMode]
        [DisableInPlayMode]
        private List<GameObject> cachedObjects;

        [SerializeField]
        private List<CustomizationTechpriestModelBackpackItemSlot> slots;

        /// <summary>
        /// Built in Initialize from slots; Save and Show index it directly, so a SLOT missing here
        /// throws.
        /// </summary>
        private Dictionary<SLOT, CustomizationTechpriestModelBackpackItemSlot> cachedSlots;

        public void Initialize(CustomizationTechpriestModel model)
        {
            cachedSlots = new Dictionary<SLOT, CustomizationTechpriestModelBackpackItemSlot>();
            foreach (CustomizationTechpriestModelBackpackItemSlot slot in slots)
            {
                slot.Initialize(model);
                cachedSlots.Add(slot.slot, slot);
            }
        }

        public void Cache(CustomizationTechpriestModel model)
        {
            cachedObjects = new List<GameObject>();
            foreach(string obj in objectsToShow)
            {
                Transform t = model.transform.FindDeepChild(obj);
                if (t == null)
                {
                    continue;
                }

                cachedObjects.Add(t.gameObject);                
            }

            foreach (CustomizationTechpriestModelBackpackItemSlot slot in slots)
            {
                slot.Cache(model);
            }
        }

        public void Save(SLOT slot, EQUIPMENT equipment, EQUIPMENT_LEVEL level)
        {
            cachedSlots[slot].Save(equipment, level);
        }

        /// <summary>
        /// Only activates objects; slots appear through their own Show or ShowSavedModel calls,
        /// whereas Hide deactivates both objects and slots.
        /// </summary>
        public void Show()
        {
            foreach(GameObject obj in cachedObjects)
            {
                obj.SetActive(true);
            }
        }

        public void Show(SLOT slot, EQUIPMENT equipment, EQUIPMENT_LEVEL level, Material material = null)
        {
            cachedSlots[slot].Show(equipment, level, material);
        }

        public void Hide()
        {
            foreach (GameObject obj in cachedObjects)
            {
                obj.SetActive(false);
            }

            foreach (CustomizationTechpriestModelBackpackItemSlot slot in slots)
            {
                slot.Hide();
            }
        }

        /// <summary>
        /// Restores each slot's saved equipment; the caller sets whether the item itself is
        /// visible.
        /// </summary>
        public void ShowSavedModel()
        {
            foreach(var slot in cachedSlots.Values)
            {
                slot.ShowSavedModel();
            }
        }
    }
}
