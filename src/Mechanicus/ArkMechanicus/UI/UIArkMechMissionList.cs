/*
 * Lists the missions that have no prerequisites as a staircase of buttons that slide in from the
 * left, followed by a scan button. It keeps one mission button selected at a time. Clicks arrive
 * through a static event on the button class, so the handler is attached only while this object is
 * enabled.
 */
using Mechanicus.Config;
using Mechanicus.Data.Missions;
using UnityEngine;
using DG.Tweening;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Customizations;
using Mechanicus.Saves;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechMissionList : MonoBehaviour
    {
        public UIArkMechMissionButton prMissionButton;
        public GameObject prScanButton;
        public Transform container;

        /// <summary>
        /// Subscribing on enable and unsubscribing on disable stops a disabled or destroyed list
        /// from receiving clicks through the static event.
        /// </summary>
        void OnEnable()
        {
            UIArkMechMissionButton.OnArkMechMissionButtonClick += OnArkMechMissionButtonClick;
        }

        void OnDisable()
        {
            UIArkMechMissionButton.OnArkMechMissionButtonClick -= OnArkMechMissionButtonClick;
        }

        public void Populate()
        {
            GetComponent<UIArkMechPart>().Display();
            
            // Passing true includes inactive buttons, so hidden buttons from an earlier Populate
            // are removed as well.
            foreach (var o in container.GetComponentsInChildren<UIArkMechMissionButton>(true))
            {
                Destroy(o.gameObject);
            }

            int i = 0;
            var missions = GameConfig.GetMissionConfig().GetAllMissions();
            foreach (var mission in missions)
            {
                if (mission.requiredMissions.Count != 0)
                    continue;

                var button = Instantiate(prMissionButton, container);
                button.transform.localPosition = Vector3.zero;
                button.transform.localScale = Vector3.one;
                button.transform.localEulerAngles = Vector3.zero;
                var buttonRT = button.GetComponent<RectTransform>();
                
                buttonRT.anchoredPosition = Vector2.zero;
                button.SetMission(mission);
                // Each row starts at x = -400, 60 units below the row before it, and slides right
                // to x = -40 * i at 1000 units per second. For i = 2 it moves from (-400, -120) to
                // (-80, -120), which is 320 units in 0.32 s.
                buttonRT.anchoredPosition = new Vector2(-400, -60 * i);
                buttonRT.DOAnchorPosX(-40 * i, 1000).SetSpeedBased().SetEase(DG.Tweening.Ease.OutSine);

                i++;
            }
            

            
            var scanButton = Instantiate(prScanButton,container);
            scanButton.transform.localPosition = Vector3.zero;
            scanButton.transform.localScale = Vector3.one;
            scanButton.transform.localEulerAngles = Vector3.zero;
            var scanButtonRt = scanButton.GetComponent<RectTransform>();
            scanButtonRt.anchoredPosition = Vector2.zero;

            // The scan button takes the next row of the staircase after the last mission button.
            scanButtonRt.anchoredPosition = new Vector2(-400, -60 * i);
            scanButtonRt.DOAnchorPosX(-40 * i, 1000).SetSpeedBased().SetEase(DG.Tweening.Ease.OutSine);
            
            i++;
        }

        private void OnArkMechMissionButtonClick(UIArkMechMissionButton missionButton)
        {
            // Every button is unselected first, then only the clicked one is selected again.
            foreach (var button in container.GetComponentsInChildren<UIArkMechMissionButton>(true))
            {
                button.UnSelect();
                if (button == missionButton)
                    button.Select();
            }
        }
    }
}
