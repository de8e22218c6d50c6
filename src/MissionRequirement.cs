/*
 * Unlock condition checked against a mission and the story save.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Saves;

public abstract class MissionRequirement
{
    public abstract bool IsRequirementMet(Mission mission, SaveDataArkMechanicusStory story);
}
