/*
 * Shows a techpriest's XP and level, and animates XP gains. Populate stores the data reference,
 * which AddXP later reads and changes. AddXP therefore needs a prior Populate with non-null data.
 */
using DG.Tweening;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using ZenveVik.AssetLibrary;
using UnityEngine;
using UnityEngine.UI;

public class UIArkMechTechpriestXPGauge : MonoBehaviour, IUIArkMechTechpriest {
	public Image xpGauge;
	public Text xpText;
	public Text levelText;

	private TechpriestData techpriestData;

	public void Populate (TechpriestData techpriestData) {
		this.techpriestData = techpriestData;

		if (techpriestData != null)
		{
			gameObject.SetActive(true);

			int myActualXP = techpriestData.xp;
			int myNextLevelXP = AssetLibrary.Get<Mechanicus.Data.Libraries.MechanicusLibrary>().techpriestXpConfig.GetXPForNextLevel(techpriestData.level);

			xpText.text = myActualXP + "/" + myNextLevelXP;

			xpGauge.fillAmount = (float)myActualXP / (float)myNextLevelXP;

			levelText.text = (techpriestData.level).ToString();
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

	public void AddXP(int xp)
	{
		// Example: threshold 100, xp 80, gain 50. toAdd is 20, remaining 30 and target 1.0, and
		// the level is reached. After the tween, AddLevel runs and AddXP(30) repeats against the
		// new threshold.
		int nextLevelXP = AssetLibrary.Get<Mechanicus.Data.Libraries.MechanicusLibrary>().techpriestXpConfig.GetXPForNextLevel(techpriestData.level);
		int remainingXP = nextLevelXP - techpriestData.xp;
		int toAdd = Mathf.Clamp(xp, 0, remainingXP);
		int remaining = xp - toAdd;

		// Used as the tween duration, so filling the whole bar takes 1 s and each part takes its
		// share.
		float gap = ((float)toAdd / (float)nextLevelXP);
		float target = ((float)(techpriestData.xp + toAdd) / (float)nextLevelXP);
		bool levelPass = (techpriestData.xp + toAdd) >= nextLevelXP;

		xpGauge.DOFillAmount(target, gap)
			.OnKill( () => {
				if (levelPass) {
					AddLevel();
				}
				else {
					techpriestData.xp += toAdd;
				}
				if (remaining > 0) {
					AddXP(remaining);
				}
			});
		// The text counts from the old XP to the new total over the same duration, at a constant
		// rate.
		UITweenExtension.DOCount(xpText, techpriestData.xp, techpriestData.xp + toAdd, gap, Ease.Linear);
	}

	private void AddLevel()
	{
		techpriestData.AddLevel();
		// The bar goes back to empty so the next part of the gain fills from zero.
		xpGauge.fillAmount = 0;
		levelText.text = (techpriestData.level).ToString();
	}
}
