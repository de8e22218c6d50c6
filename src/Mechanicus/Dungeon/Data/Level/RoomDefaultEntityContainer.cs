using Mechanicus.Data.Constants;
using Mechanicus.Data.Databases.Blueprint;
using Mechanicus.Data.Locators;
using Mechanicus.Dungeon.Blackbox.DataSheets.Metadata.Areas;
using Mechanicus.Dungeon.Blackbox.DataSheets.Metadata.Jars;
using Mechanicus.Dungeon.Blackbox.DataSheets.Metadata.Tickets;
using Mechanicus.Dungeon.Blackbox.DataSheets.Metadata.Troops.Custom;
using Mechanicus.Dungeon.Data.Entities;
using Mechanicus.Dungeon.Entities.Entities;
using Mechanicus.Dungeon.Entities.Scenes.Editor;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Managers.Entities;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Mechanicus.Dungeon.Data.Level
{
    /// <summary>
    /// Empty component; Room holds a reference to it in defaultEntityContainer.
    /// </summary>
    public class RoomDefaultEntityContainer : MonoBehaviour
    {
    }
}
