/*
 * Fills a mission preview panel from a MissionData: the translated title, a list of objectives, a
 * difficulty tag coloured by severity, the sector illustration for the mission's tileset, and up
 * to eight necron unit entries. Each call to Populate rebuilds the necron list and leaves out any
 * necron lord whose story mission the save marks as done.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using Mechanicus.UI;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIArkMechDeployMissionPreview : UIPanel
{
    public Image imgSector;
    public TextMeshProUGUI title;
    public TextMeshProUGUI objective;
    public TextMeshProUGUI difficulty;


    [SerializeField]
    private GameObject containerNecron;
    [SerializeField]
    private UIArkMechMissionDetailNecronItem prefabNecron;
    
    public void Populate(Mechanicus.Data.Missions.MissionData missionData)
    {
        title.text = LocalizationManager.GetTranslation(missionData.mission.missionName);
        objective.text = string.Empty;
        
        foreach (ObjectiveDungeon objectiveDungeon in missionData.mission.GetObjectives())
        {
            // Each objective becomes its own uppercase line prefixed with "- ".
            objective.text += $"- {objectiveDungeon.GetName().ToUpper()}\n";
        }
        
        BattleManager.DIFFICULTY diff = missionData.mission.GetDifficulty();
        difficulty.text = $"[ {diff} ]";
        // The colour follows the enum order relative to MEDIUM: lower values are green, MEDIUM is
        // yellow and higher values are red.
        if (diff == BattleManager.DIFFICULTY.MEDIUM)
            difficulty.color = Color.yellow;
        else if (diff < BattleManager.DIFFICULTY.MEDIUM)
            difficulty.color = Color.green;
        else if (diff > BattleManager.DIFFICULTY.MEDIUM)
            difficulty.color = Color.red;
        
        imgSector.sprite = AssetLibrary.Get<MechanicusLibrary>().GetSectorConfig(missionData.mission.tileset).sectorIllustration;
        // Resizes the image rect to the new sprite's pixel size.
        imgSector.SetNativeSize();
        
        // Clears the items from a previous call. Destroy takes effect at the end of the frame, so
        // the old items remain briefly next to the new ones.
        foreach(Transform child in containerNecron.transform)
            Destroy(child.gameObject);

        int i = 0;
        foreach (EntityDataBase.TYPE unitType in missionData.mission.GetAvailableNecronTypes())
        {
            // A lord whose story mission is already completed is not listed.
            if(unitType==EntityDataBase.TYPE.NECRON_LORD_AGROLEKH && SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordAgrolekhMission))
                continue;
            if(unitType==EntityDataBase.TYPE.NECRON_LORD_EKROPIS && SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordEkropisMission))
                continue;
            if(unitType==EntityDataBase.TYPE.NECRON_LORD_UBJAO && SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordUbjaoMission))
                continue;
            if(unitType==EntityDataBase.TYPE.NECRON_LORD_MHELOB && SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordMhelobMission))
                continue;
            if(unitType==EntityDataBase.TYPE.NECRON_LORD_NEFTUSK && SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordNeftuskMission))
                continue;
           
            EntityControllableDataBase data = AssetLibrary.Get<MechanicusLibrary>().necronsConfig.GetConfig(unitType);
            // Types without a config are skipped and do not count toward the limit of eight below.
            if(data == null)
                continue;
            
            UIArkMechMissionDetailNecronItem uiNecronType   = UnityEngine.Object.Instantiate(prefabNecron, containerNecron.transform);
            uiNecronType.Populate(data, unitType);
            i++;
            // Stops once eight entries exist, even if more types remain.
            if(i == 8)
                break;
        }
         
    }
}
