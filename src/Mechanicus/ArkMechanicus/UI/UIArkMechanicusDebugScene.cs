using Mechanicus.ArkMechanicus;
using Mechanicus.ArkMechanicus.Cinematic;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Canticles;
using ZenveVik.Stats;
using Mechanicus.Saves;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Game;
using Mechanicus.Config;
using Mechanicus.Data.Libraries;

namespace Mechanicus.ArkMechanicus.UI
{
	/// <summary>
	/// Empty component with no members.
	/// </summary>
	public class UIArkMechanicusDebugScene : MonoBehaviour
	{
	}
}
