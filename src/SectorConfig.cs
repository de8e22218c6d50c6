/*
 * Groups one sector's settings in an editor-created asset: introduction dialogue, tileset, colour,
 * banner and illustration art, localized texts and boss.
 */
using Mechanicus.Dungeon.Data.Level;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.ArkMechanicus.UI;
using ZenveVik.Utils.I2Localization;

[CreateAssetMenu(menuName = "Config/Sector Config")]
public class SectorConfig : SerializedScriptableObject
{
	public List<Mechanicus.ArkMechanicus.UI.StoryManager.StoryMessage> introductionDialog;
	public Mechanicus.Dungeon.Data.Level.Room.TILESET sector;
	public Color sectorColor;
	[InlineEditor(InlineEditorModes.LargePreview)] public Sprite sectorBanner;
	[InlineEditor(InlineEditorModes.LargePreview)] public Sprite sectorIllustration;
    /// <summary>
    /// These strings are I2 Localization term keys chosen from a popup, not display text.
    /// </summary>
    [I2LocTermsPopup] [HideReferenceObjectPicker] public string sectorTitle;
    [I2LocTermsPopup] [HideReferenceObjectPicker] public string sectorDescription;
	[I2LocTermsPopup] [HideReferenceObjectPicker] public string sectorGamePlayDescription;
	public Character sectorBoss;
}
