/*
 * Shows one enemy type in the end-of-mission tally. Each Populate call with data adds one to this
 * row's kill count and leaves the row hidden. Show then reveals the row, animates it and sets the
 * bonus reward from the count.
 */
using Mechanicus.Config;
using Mechanicus.Data.Entities;
using DG.Tweening;
using I2.Loc;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechEndMissionNecronItem : MonoBehaviour
	{
		public void Populate([NotNull] EntityControllableDataBase baseData, EntityDataBase.TYPE type)
		{
			this.type = type;
			this.container.gameObject.SetActive(false);
			// A null entry hides the row and leaves the count unchanged.
			if (baseData == null)
			{
				return;
			}

			// Nothing in this class resets the counter, so each call on the same item adds one
			// more kill of this type.
			this.nbKilledValue++;
			this.portrait.sprite = baseData.sprAvatar;
			this.portrait.material = baseData.matAvatar;
			this.nbKilled.text = ScriptLocalization.HUB.Mission_End_NecronKilled.Format(nbKilledValue);

		}

		public void Show([NotNull] EntityControllableDataBase entityControllableDataBase)
		{
			container.gameObject.SetActive(true);
			// A repeat kill pulses the count text to 1.5 scale and to green and back, using two
			// yoyo loops; the first kill instead pops the whole row from 1.25 scale down to 1.
			if (nbKilledValue > 1)
			{
				// Killing the running tweens first stops a quick second Show from stacking pulses.
				this.nbKilled.rectTransform.DOKill();
				nbKilled.rectTransform.DOScale(1.5f, 0.25f).SetEase(Ease.OutExpo).SetLoops(2, LoopType.Yoyo).OnStart(() => gameObject.SafePlayOneShotAttached("event:/UI/UI_MissionRewards/M_UI_MissionR_Multiplication_Necron"));
				this.nbKilled.DOKill();
				nbKilled.DOColor(Color.green, 0.25f).SetEase(Ease.OutExpo).SetLoops(2, LoopType.Yoyo);
			}
			else
			{
				container.transform.localScale = Vector3.one * 1.25f;
				container.DOKill();
				container.DOScale(1, 0.25f);
				gameObject.SafePlayOneShotAttached("event:/UI/UI_MissionRewards/M_UI_MissionR_Apparition_PortraitNecron");
			}
			// Every Show recomputes the bonus from the entity's score and the current count.
			costHandler.Initialize(GameplayConfig.GetNecronKilledBonus(entityControllableDataBase.resourceEndMissionScore, nbKilledValue), false, true, false, true, "event:/UI/UI_MissionRewards/M_UI_MissionR_Blackstone_Increment");
		}

		[SerializeField] public EntityDataBase.TYPE type;
		private int nbKilledValue = 0;

		[SerializeField]
		public Image portrait;
		[SerializeField]
		public TextMeshProUGUI nbKilled;
		public RectTransform container;
		public UIArkMechCostHandler costHandler;

		private int currentReward;
	}
}
