/*
 * Animates one skill slot. Awake hides the machine spirit block and makes both glow images
 * transparent. StartShining and StopShining pulse or fade the slot glow with DOTween.
 * SetMachineSpiritWeapon rebuilds a row of pips for the machine spirit and pulses a second glow
 * when the spirit is angry and the skill can run. Each glow change first kills the image's running
 * tweens, so fades never stack.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UIWeapon : MonoBehaviour 
    {
        #region Variables

        /// <summary>
        /// Pip prefab instantiated under machineSpiritContainer; it must carry an Image.
        /// </summary>
        public GameObject prefabWeaponMachineSpirit;
        public GameObject prefabWeaponMachineSpiritWarning;
        public GameObject prefabWeaponConsumable;
        public GameObject machineSpiritRoot;
        public GameObject machineSpiritContainer;
        public Image imgShining;
        public Image imgMachineSpiritShining;

        #endregion

        #region Methods

        /// <summary>
        /// Zero alpha, not deactivation, hides the slot glow, so DOFade can later bring it back
        /// without reactivating it.
        /// </summary>
        private void Awake()
        {
            if(machineSpiritRoot != null)
                machineSpiritRoot.SetActive(false);

            if(imgShining != null)
                imgShining.color = new Color(imgShining.color.r, imgShining.color.g, imgShining.color.b, 0.0f);
            
            if(imgMachineSpiritShining != null)
                imgMachineSpiritShining.color = new Color(imgMachineSpiritShining.color.r, imgMachineSpiritShining.color.g, imgMachineSpiritShining.color.b, 0.0f);
        }

        public void StartShining()
        {
            if (imgShining == null)
                return;
            
            imgShining.DOKill();
            // Fades to full alpha in 0.3 s, then yoyos with infinite loops (-1) until StopShining
            // kills the tween.
            imgShining.DOFade(1.0f, 0.3f).SetLoops(-1, LoopType.Yoyo);
        }
        
        public void StopShining()
        {
            if (imgShining == null)
                return;
            
            imgShining.DOKill();
            imgShining.DOFade(0.0f, 0.2f);
        }

        public void SetMachineSpiritWeapon(IEquipment equipment, EquipmentBehaviourMachineSpirit equipmentMachineSpirit, ISkill skill)
        {
            // Pips from an earlier call are destroyed at the end of the frame, so removing them
            // inside the loop does not disturb it.
            machineSpiritRoot.SetActive(true);
            foreach (Transform transform in machineSpiritContainer.transform)
            {
                Destroy(transform.gameObject);
            }
            
            var equipmentMachineSpiritData = equipment.GetData<EquipmentBehaviourMachineSpiritData>();
            // One pip per unit of maximum capacity. Pips below spiritLevel stay red and the rest
            // turn black; for example, capacity 5 and level 2 give two red pips, then three black
            // ones.
            for(var index = 0; index < equipmentMachineSpiritData.GetMaxCapacity(); index++)
            {
                var prefab = Instantiate(prefabWeaponMachineSpirit, machineSpiritContainer.transform);
                var image = prefab.GetComponent<Image>();
                image.color = Color.red;
                if (index >= equipmentMachineSpiritData.spiritLevel)
                {
                    image.color = Color.black;
                }
            }
            
            
            // Without a glow image or a skill, only the pips are drawn.
            if (imgMachineSpiritShining == null || skill == null)
                return;
            
            // When the skill cannot execute, the spirit glow is hidden and reset to zero alpha,
            // whatever the spirit's anger.
            if (skill.GetInfo().CanExecute(false) != Config.ActionErrorConfig.ERROR.NONE)
            {
                imgMachineSpiritShining.gameObject.SetActive(false);
                imgMachineSpiritShining.DOKill();
                imgMachineSpiritShining.color = new Color(imgMachineSpiritShining.color.r, imgMachineSpiritShining.color.g, imgMachineSpiritShining.color.b, 0.0f);
                return;
            }
            
            // The glow is hidden and its tween killed before choosing, so a pulse from an earlier
            // call does not carry over.
            imgMachineSpiritShining.gameObject.SetActive(false);
            imgMachineSpiritShining.DOKill();
            // An angry spirit shows the glow from zero alpha and pulses it the same way
            // StartShining does.
            if (equipmentMachineSpiritData.IsAngry())
            {
                imgMachineSpiritShining.gameObject.SetActive(true);
                imgMachineSpiritShining.color = new Color(imgMachineSpiritShining.color.r, imgMachineSpiritShining.color.g, imgMachineSpiritShining.color.b, 0.0f);
                imgMachineSpiritShining.DOFade(1.0f, 0.3f).SetLoops(-1, LoopType.Yoyo);
            }
            else
            {
                imgMachineSpiritShining.gameObject.SetActive(false);
                imgMachineSpiritShining.color = new Color(imgMachineSpiritShining.color.r, imgMachineSpiritShining.color.g, imgMachineSpiritShining.color.b, 0.0f);
            }
        }

        #endregion
    }
    
}
