/*
 * Declares a MonoBehaviour with no members, so adding it to a GameObject gives that object no
 * behaviour.
 */
using Mechanicus.ArkMechanicus;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Canticles;
using Mechanicus.Saves;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Game;
using Mechanicus.Config;
using Mechanicus.Data.Libraries;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechanicusDebugScene : MonoBehaviour
	{
	}
}
