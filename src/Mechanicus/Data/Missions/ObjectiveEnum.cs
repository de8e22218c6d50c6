/*
 * Objective kinds: completing one specific event, or completing several specific events.
 */
namespace Mechanicus.Data.Missions
{
    public enum OBJECTIVE
    {
        COMPLETE_SPECIFIC_EVENT,
        COMPLETE_SPECIFICS_EVENTS,
    }
}
