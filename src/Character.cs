/*
 * Story character asset holding a portrait, a localized name term and sound events. GetDialogEvent
 * chooses the voice event for a sentence: at random for Chinese system languages, otherwise by
 * scaling the sentence length and scanning dialogEvents in list order.
 */
using System;
using System.Collections.Generic;
using ZenveVik.Utils;
using ZenveVik.Utils.I2Localization;
using FMODUnity;
using InspectorAttributes;
using Mechanicus.ArkMechanicus.UI;
using Sirenix.OdinInspector;
using UnityEngine;

[CreateAssetMenu(menuName = "Story/Character")]
public class Character : SerializedScriptableObject
{
	[Serializable]
	public class DialogEvent
	{
		[EventRef]
		[DrawWithUnity]
		[SerializeField]
		public string dialogEvent;

		public int length;
	}

	[NodeStyleGroup(2, "Character", 0)]
	public Sprite portrait;

	[NodeStyleGroup(2, "Character", 0)]
	public Material matPortrait;

	[NodeStyleGroup(2, "Character", 0)]
	public Material matPortraitNoosphere;

	[NodeStyleGroup(2, "Character", 0)]
	[I2LocTermsPopup]
	public string name;

	[SerializeField]
	[NodeStyleGroup(2, "Character", 0)]
	[DrawWithUnity]
	[EventRef]
	public string sfxMissionOpened;

	[SerializeField]
	[NodeStyleGroup(2, "Character", 0)]
	[DrawWithUnity]
	[EventRef]
	public string baseDialogEvent;

	[NodeStyleGroup(2, "Character", 0)]
	public List<DialogEvent> dialogEvents;

	[NodeStyleGroup(2, "Character", 0)]
	public bool dontWaitBetweenSentence;

	[NodeStyleGroup(2, "Character", 0)]
	public float soundDelay = 1f;

	public string GetDialogEvent(int sentenceLength)
	{
		if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional)
		{
			// Length is ignored here: the base event and every dialog event go into one pool, and
			// GetRandom chooses from it.
			List<string> list = new List<string>();
			list.Add(baseDialogEvent);
			foreach (DialogEvent dialogEvent in dialogEvents)
			{
				list.Add(dialogEvent.dialogEvent);
			}
			return list.GetRandom();
		}
		// Uses a factor of 5 when no story config is loaded.
		float sentenceFactor = ((!(StoryManager.staticConfig == null)) ? StoryManager.staticConfig.GetSentenceFactor() : 5f);
		int targetLength = (int)(sentenceLength * sentenceFactor);
		string result = baseDialogEvent;
		// Keeps the last event whose length is below the target and stops at the first one that
		// reaches it. With lengths 10, 20, 30 and a target of 15 (3 × 5), the first event is
		// returned; if the first length already reaches the target, the base event is returned.
		for (int i = 0; i < dialogEvents.Count; i++)
		{
			if (dialogEvents[i].length >= targetLength)
			{
				break;
			}
			result = dialogEvents[i].dialogEvent;
		}
		return result;
	}
}
