/*
 * Campaign map panel. Populate fills each of the six sector widgets from the library's sector
 * config, shows the awakening gauge and rebuilds one pointer per saved deployment, placed along
 * the gauge. It also hooks the panel's open and close events to the two story messages. Hovering a
 * pointer calls ShowDeployment or HideDeployment, which drive the shared preview panel.
 */
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using UnityEngine;
using static Mechanicus.Data.Missions.MissionData;
using UnityEngine.UI;
using TMPro;
using Mechanicus.Data.Missions;
using I2.Loc;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechCampaign : UIPanel
    {
        [SerializeField] private Character characterScaevola;
        [SerializeField] private Character characterVidex;
        public UIArkMechDeploymentPreview deploymentPreview;

        [SerializeField] private UIArkMechCampaignSector campaignSectorAgrolekh;
        [SerializeField] private UIArkMechCampaignSector campaignSectorEkropis;
        [SerializeField] private UIArkMechCampaignSector campaignSectorUbjao;
        [SerializeField] private UIArkMechCampaignSector campaignSectorMhelob;
        [SerializeField] private UIArkMechCampaignSector campaignSectorNeftusk;
        [SerializeField] private UIArkMechCampaignSector campaignSectorSzaregon;
        [SerializeField] private UIArkMechAwakeningGauge awakeningGauge;
        [SerializeField] private GameObject containerPointers;
        [SerializeField] private UIArkMechDeploymentPointer prefabDeploymentPointer;
        [SerializeField] private UIStoryMessage storyMessageVidex;
        [SerializeField] private UIStoryMessage storyMessageScaevola;

        public void Populate()
        {
            campaignSectorAgrolekh.Populate(AssetLibrary.Get<MechanicusLibrary>().GetSectorConfig(Room.TILESET.AGROLEKH));
            campaignSectorEkropis.Populate(AssetLibrary.Get<MechanicusLibrary>().GetSectorConfig(Room.TILESET.EKROPIS));
            campaignSectorUbjao.Populate(AssetLibrary.Get<MechanicusLibrary>().GetSectorConfig(Room.TILESET.UBJAO));
            campaignSectorMhelob.Populate(AssetLibrary.Get<MechanicusLibrary>().GetSectorConfig(Room.TILESET.MHELOB));
            campaignSectorNeftusk.Populate(AssetLibrary.Get<MechanicusLibrary>().GetSectorConfig(Room.TILESET.NEFTUSK));
            campaignSectorSzaregon.Populate(AssetLibrary.Get<MechanicusLibrary>().GetSectorConfig(Room.TILESET.SZAREGON));

            awakeningGauge.Initialize();
            awakeningGauge.Show();

            // Old pointers are destroyed before the rebuild so that repeated Populate calls don't
            // pile up duplicates; Unity's Destroy takes effect at the end of the frame.
            foreach(Transform child in containerPointers.transform)
            {
                Destroy(child.gameObject);
            }

            int currentAwakeningLevelPoint = 0;
            foreach (Deployment d in SaveManager.Get().dataArk.deployments)
            {
                var deploymentPointer = Instantiate(prefabDeploymentPointer, containerPointers.transform);
                deploymentPointer.Populate(d);
                // Positions accumulate: deployments at alarm levels 1, 2 and 1 place their
                // pointers at the gauge widths for 1, 3 and 4. Each pointer therefore sits at the
                // running total that includes its own deployment.
                currentAwakeningLevelPoint += (int) d.awakeGauge.GetCurrentAlarmLevel(); 
                deploymentPointer.GetComponent<RectTransform>().anchoredPosition = new Vector2(awakeningGauge.GetWidth(currentAwakeningLevelPoint), 0);
            }  
            
            // Removing the handler before adding it keeps exactly one subscription per event,
            // however many times Populate runs, so the messages aren't started twice on open.
            OnOpen -= ShowMessages;
            OnOpen += ShowMessages;
            OnClose -= HideMessages;
            OnClose += HideMessages;

            gameObject.SafePlayOneShotAttached("event:/UI/UI_HUB/M_UI_apparition_Titre_de_Mission");
        }

        private void ShowMessages(bool instant)
        {
            // Setup runs as a coroutine owned by this panel, so it stops if this panel's
            // GameObject is deactivated.
            StartCoroutine(storyMessageScaevola.Setup(characterScaevola.name, ScriptLocalization.Update1.Campaign_Scaevola_Message, characterScaevola.portrait, characterScaevola));

            StartCoroutine(storyMessageVidex.Setup(characterVidex.name, ScriptLocalization.Update1.Camapign_Videx_Message, characterVidex.portrait, characterVidex));
        }

        /// <summary>
        /// The instant flag is ignored; both messages are simply deactivated.
        /// </summary>
        private void HideMessages(bool instant)
        {
            storyMessageScaevola.gameObject.SetActive(false);
            storyMessageVidex.gameObject.SetActive(false);
        }

        /// <summary>
        /// The screen position is passed on so that the preview can place itself beside the hovered
        /// pointer before it opens.
        /// </summary>
        public void ShowDeployment(Deployment deployment, Vector2 mousePosition)
        {
            deploymentPreview.Populate(deployment, mousePosition);
            deploymentPreview.Open();
        }

        public void HideDeployment()
        {
            deploymentPreview.Close();
        }

    }
}
