/*
 * Cancel and validate buttons placed over a world position to confirm or abandon a move.
 * Initialize records each button's authored scale, which Show and HideAnimated tween toward and
 * away from, so it must run before Show. The buttons dispatch the move cancel and move validate
 * input events.
 */
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDMoveValidation : HUDElement
    {
        [SerializeField]
        private Button btnCancel = null;

        [SerializeField]
        private Button btnValidate = null;

        private Vector3 baseScaleCancel;
        private Vector3 baseScaleValidate;

        public override void Initialize()
        {
            base.Initialize();

            baseScaleCancel     = btnCancel.transform.localScale;
            baseScaleValidate   = btnValidate.transform.localScale;

            UIHud uiHud = GetComponent<UIHud>();
            if (uiHud != null)
            {
                // Overrides the z-index with float.MinValue, but only when a UIHud component is
                // present.
                uiHud.OverrideZIndex(float.MinValue);
            }
        }

        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show(Vector3 position, Camera camera, bool enableValidate)
        {
            gameObject.SetActive(true);

            // Each button starts at zero and grows to its recorded scale over 0.1 s. The kill
            // stops a running hide tween, whose OnComplete would otherwise deactivate the object
            // after this Show.
            btnCancel.transform.localScale  = Vector3.zero;
            DOTween.Kill(btnCancel.transform, false);
            btnCancel.transform.DOScale(baseScaleCancel, 0.1f).SetEase(Ease.InSine);

            btnValidate.transform.localScale  = Vector3.zero;
            DOTween.Kill(btnValidate.transform, false);
            btnValidate.transform.DOScale(baseScaleValidate, 0.1f).SetEase(Ease.InSine);

            GetComponent<UIHud>().SetTarget(position, camera);

            // Only the validate button's interactable state is set here, so it can appear but be
            // disabled.
            btnValidate.interactable    = enableValidate;
        }

        public void HideAnimated()
        {
            // Both shrink tweens call Hide on completion, so Hide runs twice; since it only
            // deactivates the object, the second call changes nothing.
            DOTween.Kill(btnCancel.transform, false);
            btnCancel.transform.DOScale(0f, 0.1f).SetEase(Ease.InSine).OnComplete(Hide);

            DOTween.Kill(btnValidate.transform, false);
            btnValidate.transform.DOScale(0f, 0.1f).SetEase(Ease.InSine).OnComplete(Hide);
        }

        public void BtnCancel()
        {
            InputEvents.OnBtnMoveCancel.Dispatch();
        }

        public void BtnValidate()
        {
            InputEvents.OnBtnMoveValidate.Dispatch();
        }
    }
}
