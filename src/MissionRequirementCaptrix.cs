using Mechanicus.Data.Missions;
using Mechanicus.Saves;
using System.Linq;

/// <summary>
/// Met once at least 3 done missions share this mission's tileset; failed missions and other zones
/// do not block it.
/// </summary>
public class MissionRequirementCaptrix : MissionRequirement
{
	/// <summary>
	/// Assume that it's possible to fail a mission and it's not needed to succeed all precedent missions of that zone.
	/// It is also not needed to succeed any missions of that mission's zone, but only missions of that tileset
	/// </summary>
	public override bool IsRequirementMet(Mission mission, SaveDataArkMechanicusStory story)
	{
		var allDoneMissions = story.GetMissionsDone();

		// Null entries, entries without a mission, and a null mission argument are not counted.
		if (allDoneMissions.Count(md => md != null && md.mission != null && mission != null && md.mission.tileset == mission.tileset) >= 3)
			return true;
		
		return false;
	}
}
