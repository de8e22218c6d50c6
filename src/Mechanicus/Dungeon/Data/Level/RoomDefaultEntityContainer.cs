/*
 * Empty marker component; Room exposes one through its defaultEntityContainer field.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Mechanicus.Dungeon.Data.Level
{
    public class RoomDefaultEntityContainer : MonoBehaviour
    {
    }
}
