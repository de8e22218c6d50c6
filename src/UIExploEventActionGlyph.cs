/*
 * Choice button that shows a glyph. Initialize sets the sprite and tints a private copy of the
 * material neutral, green or red, depending on the count the saved story returns for this glyph. A
 * press plays two sounds, shows a VFX and dispatches the choice after 0.75 s.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using I2.Loc;
using TMPro;

public class UIExploEventActionGlyph : UIExploEventAction
{
	public UnityEngine.UI.Image glyphImage;
	public GameObject vfx;

	public override void Initialize(DungeonEventDialogActionInfo dungeonEventDialogActionInfo, int index)
	{
		this.dungeonEventDialogActionInfo = dungeonEventDialogActionInfo;
		Glyph glyph = dungeonEventDialogActionInfo.eventDialogChoice.glyph;

		this.glyphImage.sprite = glyph.illustration;

		OnPressed += Pressed;

		didClick = false;
		vfx.SetActive(false);
		// Uses a copy of the material, so SetColor below tints only this button and not every
		// image sharing that material.
		glyphImage.material = Instantiate(glyphImage.material);
		int count = SaveManager.Get().dataArk.story.GetGlyphCount(glyph);
		// Once the count reaches nbGlyphClickToReveal, the glyph shows green if it is a reward and
		// red otherwise; below that it stays neutral. With a threshold of 3, a count of 2 stays
		// neutral and a count of 3 reveals it.
		if (count >= AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.nbGlyphClickToReveal)
		{
			if (glyph.isReward)
			{
				ShowGreen();
			}
			else
			{
				ShowRed();
			}
		}
		else
		{
			ShowNeutral();
		}
	}

	void Pressed()
	{
		if (didClick)
		{
			return;
		}
		// Inactive choices ignore presses and do not set didClick, so the other buttons stay
		// usable.
		if (!dungeonEventDialogActionInfo.isActive)
		{
			return;
		}
		didClick = true;
		gameObject.SafePlayOneShotAttached(GetSoundEvent());
		gameObject.SafePlayOneShotAttached("event:/UI/UI_EXPLORATION/M_EXPLO_Validation_PANNEAUX_DEVICE");
		StartCoroutine(DelayClick());
	}

	IEnumerator DelayClick()
	{
		vfx.SetActive(true);
		// The delay lets the VFX play before the choice is dispatched.
		yield return new WaitForSeconds(0.75f);
		InputEvents.OnDialogEventActionTriggered.Dispatch(dungeonEventDialogActionInfo);
	}


    public void ShowNeutral()
	{
		this.glyphImage.material.SetColor("_Color", new Color(0.31764707f, 0.31764707f, 0.31764707f) );
		this.glyphImage.material.SetColor("_EffectColor", new Color(0.5529412f, 0.5529412f, 0.5529412f));
	}

	public void ShowGreen()
	{
		this.glyphImage.material.SetColor("_Color", new Color(0.19607843f, 0.3882353f, 0.14901961f));
		this.glyphImage.material.SetColor("_EffectColor", new Color(0.1764706f, 0.7294118f, 0));
	}

	public void ShowRed()
	{
		this.glyphImage.material.SetColor("_Color", new Color(0.68235296f, 0, 0));
		this.glyphImage.material.SetColor("_EffectColor", new Color(0.68235296f, 0, 0));

	}
}
