using System.Collections.Generic;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tutorial mission's data (the story library's tutorial dungeon, which the intro's end and the hub's first visit
/// deploy) and the popups its tutorial steps show.
/// </summary>
public static class TutorialScenes
{
    /// <summary>
    /// The tutorial mission: a seeded dungeon of 4 rooms in the first mission's sector, with no random fights (a
    /// tutorial's); its objective is the story's tutorial end event, which its room's event preview opens and whose one
    /// choice ends it. The new-game techpriest deploys in it. One message in each tutorial popup its exploration shows
    /// and in each dialogue and popup of the hub's return from it.
    /// </summary>
    public static void Data(GameObject config)
    {
        var story = config.GetComponentInChildren<StoryLibrary>(true);
        var first = config.GetComponentInChildren<MissionLibrary>(true).missions.GetFirstMission();
        var tutorial = story.tutorialDungeon.mission = HubScenes.Mission("Tutorial", null, first.tileset);
        tutorial.isTutorial = true;
        var end = story.tutorialEndEvent = DungeonScenes.Event("TutorialEnd", DungeonEvent.TYPE.GENERIC, typeof(NodeDungeonEventDefault));
        DungeonScenes.OneChoice(end, "End", new DungeonEventDialogActionEnd());
        var objective = new ObjectiveCompleteSpecificsEvents { dungeonEvents = new List<DungeonEvent> { end } };
        Blank.Set(objective, "objectiveName", "TutorialEnd");
        tutorial.primaryObjective = new MissionObjective { completeSpecificsEvents = objective };
        story.tutorialEntities.Add(config.GetComponentInChildren<MechanicusLibrary>(true).newGameTechpriests[0]);

        foreach (var dialog in new[] { story.tutoExploExplained, story.tutoExploRoomObjective, story.tutoExploFirstRoom, story.tutoHubActionsAwakening, story.tutoHubMissions })
            dialog.messages.Add(new StoryManager.StoryMessage { name = dialog.name, text = dialog.name });
        // The hub's dialogues are the mission giver's, as its first visit's are.
        foreach (var dialog in new[] { story.arkMechMainGoalDialog1, story.arkMechMainGoalDialog2 })
            dialog.messages.Add(new StoryManager.StoryMessage { character = first.missionGiver, name = first.missionGiver.name, text = dialog.name });
    }

    /// <summary>
    /// A tutorial popup's buttons: its next button (the scene's blank one), which writes the message out or reads on
    /// in this popup, and its validate button, shown on the last message, which validates it.
    /// </summary>
    public static void Popup(UITutoStoryManager popup)
    {
        var next = (UITutoStoryBtnNext)Blank.Get(popup, "btnNext");
        // The blank story manager and message the scene's fill gave it are none of the popup's.
        foreach (var blank in new[] { "dialogStoryManager", "stroyMessage" }) Object.Destroy(((Component)Blank.Get(next, blank)).gameObject);
        Blank.Set(next, "dialogStoryManager", popup);
        Blank.Set(next, "stroyMessage", Blank.Get(popup, "uiStoryMessage"));
        var validate = Blank.Child(popup.gameObject, "btnValidate").AddComponent<Button>().gameObject.AddComponent<UIButtonGreen>();
        Blank.Fill(validate, validate.gameObject);
        validate.Button.onClick.AddListener(popup.Validate);
        Blank.Set(popup, "btnValidate", validate);
    }
}
