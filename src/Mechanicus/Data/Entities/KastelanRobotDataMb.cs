/*
 * Binds NodeKastelanRobot to KastelanRobot through EntityDataMb and adds nothing.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class KastelanRobotDataMb : EntityDataMb<NodeKastelanRobot,KastelanRobot>
    {
        
    }
}
