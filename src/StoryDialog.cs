/*
 * A ScriptableObject asset, created from the Story/Dialog asset menu, that holds an ordered list
 * of story messages edited through the Odin inspector.
 */
using UnityEngine;
using ZenveVik.AssetLibrary;
using System.Collections.Generic;
using Mechanicus.Data.Libraries;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Customizations;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using Sirenix.OdinInspector;

[CreateAssetMenu(menuName = "Story/Dialog")]
public class StoryDialog : SerializedScriptableObject
{
    [ShowInInspector]
    public List<StoryManager.StoryMessage> messages = new List<StoryManager.StoryMessage>();
}
