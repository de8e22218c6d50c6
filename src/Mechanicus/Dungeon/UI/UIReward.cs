/*
 * Builds the card for one reward. Each SetReward method turns on its sub-container, fills the
 * label or portrait and overwrites hoverText, so the last setter called decides the tooltip. Setup
 * routes a MissionReward to the setters by its runtime type. Show slides the container and fx in
 * from the right. The pointer handlers show and hide hoverText through HUDTextInfo. The data
 * setter can aim a particle attractor at a ParticleReceiver found in the scene, and Show replays
 * that effect.
 */
using Mechanicus.Data;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Mechanicus.Config;
using Mechanicus.Data.Missions;
using TMPro;
namespace Mechanicus.Dungeon.UI
{
    public class UIReward : MonoBehaviour
        , IUIElement
        , UnityEngine.EventSystems.IPointerEnterHandler
        , UnityEngine.EventSystems.IPointerExitHandler
    {
        /// <summary>
        /// Switched off by Awake, Setup and Hide, and switched on and slid in by Show.
        /// </summary>
        [SerializeField]
        private RectTransform fx;
        [SerializeField]
        private RectTransform fxAttractor;

        /// <summary>
        /// Its target is set only by SetRewardBlackstone; once set it stays, and Show replays the
        /// effect from it.
        /// </summary>
        [SerializeField]
        private ParticleAttractor particleAttractor;

        [SerializeField]
        private RectTransform container;

        [SerializeField]
        private GameObject rwdBlackstoneContainer;

        [SerializeField]
        private TextMeshProUGUI rwdBlackstoneLabel;

        [SerializeField]
        private GameObject rwdHealContainer;

        [SerializeField]
        private Image rwdHealPortrait;

        /// <summary>
        /// Created on the first heal setup and reused afterwards, not assigned in the inspector.
        /// </summary>
        private HUDEntityLife rwdHealEntityLife;

        [SerializeField]
        private TextMeshProUGUI rwdHealLabel;

        [SerializeField]
        private GameObject rwdHealAllContainer;

        [SerializeField]
        private TextMeshProUGUI rwdHealAllLabel;

        [SerializeField]
        private GameObject rwdDamageContainer;

        [SerializeField]
        private Image rwdDamagePortrait;

        /// <summary>
        /// Created on the first damage setup and reused afterwards, like the heal one.
        /// </summary>
        private HUDEntityLife rwdDamageEntityLife;

        [SerializeField]
        private TextMeshProUGUI rwdDamageLabel;

        [SerializeField]
        private GameObject rwdDamageAllContainer;

        [SerializeField]
        private TextMeshProUGUI rwdDamageAllLabel;

        [SerializeField]
        private GameObject rwdCognitionContainer;

        [SerializeField]
        private TextMeshProUGUI rwdCognitionLabel;

        [SerializeField]
        private GameObject rwdAwakeningContainer;

        [SerializeField]
        private TextMeshProUGUI rwdAwakeningRiseLabel;

        [SerializeField]
        private TextMeshProUGUI rwdAwakeningDownLabel;

        [SerializeField]
        private GameObject rwdAwakeningResetContainer;

        [SerializeField]
        private TextMeshProUGUI rwdAwakeningResetLabel;

        [SerializeField]
        private GameObject rwdInitiativeContainer;

        [SerializeField]
        private TextMeshProUGUI rwdInitiativeLabel;

        [SerializeField]
        private GameObject rwdBlueprintContainer;

        [SerializeField]
        private UIBlueprint rwdBlueprint;

        [SerializeField]
        private TextMeshProUGUI rwdBlueprintLabel;

        [SerializeField]
        private GameObject rwdCartographyContainer;

        [SerializeField]
        private TextMeshProUGUI rwdCartographyLabel;

        [SerializeField]
        private GameObject rwdCanticleContainer;

        [SerializeField]
        private Image rwdCanticleIcon;

        [SerializeField]
        private TextMeshProUGUI rwdCanticleLabel;

        /// <summary>
        /// Tooltip the pointer handlers fill from hoverText.
        /// </summary>
        [SerializeField]
        private HUDTextInfo hudTextInfo;

        [SerializeField]
        private GameObject rwdTechpriestContainer;

        [SerializeField]
        private Image rwdTechpriestPortrait;

        [SerializeField]
        private GameObject rwdTroopContainer;

        [SerializeField]
        private Image rwdTroopPortrait;

        [SerializeField]
        private GameObject rwdShipSkillContainer;

        [SerializeField]
        private Image rwdShipSkillIcon;

        /// <summary>
        /// Shared by every setter; null or empty means hovering shows nothing.
        /// </summary>
        private string hoverText;

        private void Awake()
        {
            fx.gameObject.SetActive(false);
            fxAttractor.gameObject.SetActive(false);
        }

        public void Start()
        {
            // Clears the tooltip before the first hover.
            hudTextInfo.ForceHide();
        }

        public void SetRewardBlackstone(int value, bool display)
        {
            rwdBlackstoneContainer.SetActive(true);
            rwdBlackstoneLabel.text = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdDataLabel, new object[] { value });

            // Negative amounts are tinted red; zero and above stay white.
            rwdBlackstoneLabel.color = value >= 0 ? Color.white : Color.red;
            hoverText = I2.Loc.ScriptLocalization.UI.RwdDataDescription;
            // Searches the loaded scene on every call, whether or not display is set.
            ParticleReceiver particleReceiver = FindObjectOfType<ParticleReceiver>();
            // The attractor is aimed only when display is set and a receiver exists. After that,
            // each later Show plays the attractor, receiver effect and sound again.
            if(display && particleReceiver != null)
            {
                particleAttractor.target = particleReceiver.transform;
                if(particleAttractor.target != null)
                {
                    fxAttractor.gameObject.SetActive(true);
                    particleReceiver.ShowFx();
                    FmodExtensions.SafePlayOneShotAttached(particleReceiver.gameObject, "event:/SFX/M_FX_Gain_de_DATA_on_Screen");
                }
            }
        }

        public void SetRewardHeal(int value, INodeDestroyable nodeDestroyable)
        {
            if(rwdHealEntityLife == null)
            {
                // The prefab comes from the UILibrary and is parented to the heal container, so it
                // appears and disappears with it. It is lifted 6 units and reused on later calls.
                rwdHealEntityLife = Instantiate(ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.ArkMechanicus.Libraries.UILibrary>().prefabHudEntityLife, rwdHealContainer.transform);
                rwdHealEntityLife.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 6f);                
            }
            // nodeDestroyable must also implement INodeControllable, since the portrait lines call
            // the cast result without a null check.
            INodeControllable nodeControllable = nodeDestroyable as INodeControllable;
            rwdHealContainer.SetActive(true);
            rwdHealLabel.text = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdHealLabel, new object[] { value });
            rwdHealPortrait.sprite = nodeControllable.GetAvatarNormal();
            rwdHealPortrait.material = nodeControllable.GetAvatarMaterial();
            rwdHealEntityLife.Reveal();
            rwdHealEntityLife.Refresh(nodeDestroyable, false);
            rwdHealEntityLife.Show();
            hoverText = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdHealDescription, new object[] { string.Empty, value });
        }

        public void SetRewardHealAll(int value)
        {
            rwdHealAllContainer.SetActive(true);
            // Takes only an amount; unlike the single heal, there is no portrait or life bar.
            rwdHealAllLabel.text = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdHealAllLabel, new object[] { value });
            hoverText = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdHealAllDescription, new object[] { value });
        }

        public void SetRewardDamage(int value, INodeDestroyable nodeDestroyable)
        {
            if(rwdDamageEntityLife == null)
            {
                rwdDamageEntityLife = Instantiate(ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.ArkMechanicus.Libraries.UILibrary>().prefabHudEntityLife, rwdDamageContainer.transform);                
                rwdDamageEntityLife.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 6f);
            }
            // Same precondition as the heal: the node must also implement INodeControllable.
            INodeControllable nodeControllable = nodeDestroyable as INodeControllable;
            rwdDamageContainer.SetActive(true);
            rwdDamageLabel.text = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdDamageLabel, new object[] { value });
            // Damage is red whatever the sign of the amount.
            rwdDamageLabel.color = Color.red;
            rwdDamagePortrait.sprite = nodeControllable.GetAvatarNormal();
            rwdDamagePortrait.material = nodeControllable.GetAvatarMaterial();
            rwdDamageEntityLife.Reveal();
            rwdDamageEntityLife.Refresh(nodeDestroyable, false);
            rwdDamageEntityLife.Show();
            hoverText = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdDamageDescription, new object[] { string.Empty, value });
        }
        public void SetRewardDamageAll(int value)
        {
            rwdDamageAllContainer.SetActive(true);
            rwdDamageAllLabel.text = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdDamageAllLabel, new object[] { value });
            rwdDamageAllLabel.color = Color.red;
            hoverText = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdDamageAllDescription, new object[] { value });
        }

        public void SetRewardCognition(int value, bool malus)
        {
            rwdCognitionContainer.SetActive(true);

            // Without malus the gain texts are used; with malus the loss texts are used, and the
            // colour line below turns red.
            if(!malus)
            {
                rwdCognitionLabel.text = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdCognitionGainLabel, new object[] { value });
                hoverText = I2.Loc.ScriptLocalization.UI.RwdCognitionGainDescription;
            }
            else
            {
                rwdCognitionLabel.text = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdCognitionLoseLabel, new object[] { value });
                hoverText = I2.Loc.ScriptLocalization.UI.RwdCognitionLoseDescription;
            }
            rwdCognitionLabel.color = !malus ? Color.white : Color.red;
        }

        public void SetRewardAwakening(int value, bool malus)
        {
            rwdAwakeningContainer.SetActive(true);

            // malus shows the rise label, otherwise the down label. The other label is left
            // untouched and keeps whatever active state it had.
            if(malus)
            {
                rwdAwakeningRiseLabel.gameObject.SetActive(true);
                rwdAwakeningRiseLabel.text = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdAwakeningIncreaseLabel, new object[] { value });
                hoverText = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdAwakeningIncreaseDescription, new object[] { value });
            }
            else
            {
                rwdAwakeningDownLabel.gameObject.SetActive(true);
                rwdAwakeningDownLabel.text = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdAwakeningDecreaseLabel, new object[] { value });
                hoverText = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.RwdAwakeningDecreaseDescription, new object[] { value });
            }
        }

        public void SetRewardAwakeningReset()
        {
            rwdAwakeningResetContainer.SetActive(true);
            rwdAwakeningResetLabel.text = I2.Loc.ScriptLocalization.UI.RwdAwakeningResetLabel;
            hoverText = I2.Loc.ScriptLocalization.UI.RwdAwakeningResetDescription;
        }

        public void SetRewardInitiative(int value, bool malus)
        {
            rwdInitiativeContainer.SetActive(true);
            // malus picks the increase texts and red. The value argument does not appear in either
            // branch.
            if(malus)
            {
                rwdInitiativeLabel.text = I2.Loc.ScriptLocalization.UI.RwdInitiativeIncreaseLabel;
                hoverText = I2.Loc.ScriptLocalization.UI.RwdInitiativeIncreaseDescription;
            }
            else
            {
                rwdInitiativeLabel.text = I2.Loc.ScriptLocalization.UI.RwdInitiativeDecreaseLabel;
                hoverText = I2.Loc.ScriptLocalization.UI.RwdInitiativeDecreaseDescription;
            }
            rwdInitiativeLabel.color = !malus ? Color.white : Color.red;
        }
        public void SetRewardBlueprint(Mechanicus.Data.Customizations.Blueprint blueprint)
        {
            // A null blueprint leaves the card and hoverText unchanged.
            if(blueprint == null)
            {
                return;
            }
            rwdBlueprintContainer.SetActive(true);
            rwdBlueprintLabel.text = I2.Loc.ScriptLocalization.UI.RwdBlueprintLabel;
            // Set before Initialize, so the flag is already in place when the blueprint widget
            // sets itself up.
            rwdBlueprint.forceUnlock = true;
            rwdBlueprint.Initialize(blueprint);
            hoverText = I2.Loc.ScriptLocalization.UI.RwdBlueprintDescription;
        }
        public void SetRewardCartography(Mechanicus.Data.DungeonEvents.DungeonEventDialogAction.ROOMTILE_REVEAL reveal)
        {
            rwdCartographyContainer.SetActive(true);
            rwdCartographyLabel.text = I2.Loc.ScriptLocalization.UI.RwdCartographyLabel;

            // NEIGHBORS has its own hover text; every other reveal value shares the general one.
            if(reveal == Mechanicus.Data.DungeonEvents.DungeonEventDialogAction.ROOMTILE_REVEAL.NEIGHBORS)
            {
                hoverText = I2.Loc.ScriptLocalization.UI.RwdCartographyNeighborsDescription;
            }
            else
            {
                hoverText = I2.Loc.ScriptLocalization.UI.RwdCartographyDescription;
            }
        }

        public void SetRewardCanticle(Mechanicus.Data.Canticles.Canticle canticle)
        {
            // A null canticle returns before anything is shown; otherwise the icon is taken
            // straight from the canticle.
            if(canticle == null)
            {
                return;
            }

            rwdCanticleContainer.SetActive(true);
            rwdCanticleLabel.text = I2.Loc.ScriptLocalization.UI.RwdCanticleLabel;
            rwdCanticleIcon.sprite = canticle.icon;
            hoverText = I2.Loc.ScriptLocalization.UI.RwdCanticleDescription;
        }

        /// <summary>
        /// Private, and within this class only Setup calls it.
        /// </summary>
        private void SetRewardTroop(Mechanicus.Data.Customizations.TroopBlueprint troopBlueprint)
        {
            if(troopBlueprint == null)
            {
                return;
            }

            rwdTroopContainer.SetActive(true);
            rwdTroopPortrait.sprite = troopBlueprint.troop.sprAvatar;
            rwdTroopPortrait.material = troopBlueprint.troop.matAvatar;

            string canticleLevel = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Canticle.CanticleLevel, new object[] { troopBlueprint.tier });
            // The hover text reads as the translated unit name, a space, then the tier formatted
            // into the canticle level string.
            hoverText = I2LocalizationManager.TranslateAndFormat(troopBlueprint.troop.unitName) + " " + canticleLevel;
        }

        private void SetRewardTechpriest(TechpriestDataBase techpriestDataBase)
        {
            if(techpriestDataBase == null)
            {
                return;
            }

            // The portrait comes from the library's next-techpriest preview, not from the passed
            // data, which only gates the null check.
            Mechanicus.ArkMechanicus.Entities.TechpriestInfo techpriestInfo = ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.Data.Libraries.MechanicusLibrary>().GetNextTechpriestInfoPreview();
            rwdTechpriestContainer.SetActive(true);
            rwdTechpriestPortrait.sprite = techpriestInfo.avatarEnabled;
            rwdTechpriestPortrait.material = techpriestInfo.matAvatar;
            hoverText = I2.Loc.ScriptLocalization.UI.TechShipAdditionalTechpriest;
        }

        private void SetRewardShipSkill(ShipSkill shipSkill)
        {
            if(shipSkill == null)
            {
                return;
            }

            rwdShipSkillContainer.SetActive(true);
            rwdShipSkillIcon.sprite = shipSkill.icon;
            // The hover text is the skill's own description, not a localized key.
            hoverText = shipSkill.GetDescription();
        }

        /// <summary>
        /// Each type test runs on its own, so a reward matching several types fills several
        /// sub-containers, and one matching none fills nothing. display only matters for a data
        /// reward.
        /// </summary>
        public void Setup(MissionReward reward, bool display = false)
        {
            // A null reward returns before fx is touched; otherwise fx ends up off however many
            // branches ran.
            if(reward == null)
            {
                return;
            }

            MissionRewardBlueprint missionRewardBlueprint = reward as MissionRewardBlueprint;
            if(missionRewardBlueprint != null)
            {
                SetRewardBlueprint(missionRewardBlueprint.GetBlueprint());
            }
            MissionRewardData missionRewardData = reward as MissionRewardData;
            if(missionRewardData != null)
            {
                SetRewardBlackstone(missionRewardData.GetQuantity(), display);
            }
            MissionRewardShipSkill missionRewardShipSkill = reward as MissionRewardShipSkill;
            if(missionRewardShipSkill != null)
            {
                SetRewardShipSkill(missionRewardShipSkill.GetShipSkill());
            }
            MissionRewardTechpriest missionRewardTechpriest = reward as MissionRewardTechpriest;
            if(missionRewardTechpriest != null)
            {
                SetRewardTechpriest(missionRewardTechpriest.techpriestDataBase);
            }
            MissionRewardTroop missionRewardTroop = reward as MissionRewardTroop;
            if(missionRewardTroop != null)
            {
                SetRewardTroop(missionRewardTroop.GetTroopBlueprint());
            }
            fx.gameObject.SetActive(false);
        }

        public void Initialize()
        {
        }

        public void Hide()
        {
            // Only the card and fx are hidden; sub-containers and hoverText stay, so a later Show
            // displays the same reward again.
            container.gameObject.SetActive(false);
            fx.gameObject.SetActive(false);
        }

        public void Show()
        {
            container.gameObject.SetActive(true);
            // Starts 50 units to the right and slides to zero over one second. DOKill first stops
            // any slide still running, so two tweens do not fight over the position.
            container.anchoredPosition = new Vector2(50f, 0f);
            container.DOKill(false);
            container.DOAnchorPos(Vector2.zero, 1f);

            fx.gameObject.SetActive(true);
            fx.anchoredPosition = new Vector2(50f, 0f);
            fx.DOKill(false);
            fx.DOAnchorPos(Vector2.zero, 1f);

            if(particleAttractor.target != null)
            {
                fxAttractor.gameObject.SetActive(true);
                particleAttractor.target.GetComponent<ParticleReceiver>().ShowFx();
                FmodExtensions.SafePlayOneShotAttached(gameObject, "event:/SFX/M_FX_Gain_de_DATA_on_Screen");
            }
        }

        /// <summary>
        /// Implemented explicitly, so these handlers are reachable only through the interfaces the
        /// EventSystem calls.
        /// </summary>
        void UnityEngine.EventSystems.IPointerEnterHandler.OnPointerEnter(UnityEngine.EventSystems.PointerEventData eventData)
        {
            // No tooltip for a card whose setters left no hover text.
            if(string.IsNullOrEmpty(hoverText))
            {
                return;
            }
            hudTextInfo.SetLine1(hoverText, Color.white);
            hudTextInfo.ShowLine1(-1f);
        }

        void UnityEngine.EventSystems.IPointerExitHandler.OnPointerExit(UnityEngine.EventSystems.PointerEventData eventData)
        {
            hudTextInfo.ForceHide();
        }
    }
}
