/*
 * Toggles the noosphere view while space is held. Pressing tweens the global shader float
 * Nooslider and the post-process volume weight to 1 over half a second and raises
 * onNoosphereEnter. Releasing tweens both back to 0 and raises onNoosphereExit.
 */
#region USING

using Mechanicus.Config;
using Mechanicus.UI.Window;

using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.Events;


#endregion

namespace Mechanicus.ArkMechanicus
{
public class ArkMechanicusNoosphere : MonoBehaviour
{
    #region VARIABLES

    public PostProcessVolume noospherePostProcessVolume;

    public UnityEvent onNoosphereEnter;
    public UnityEvent onNoosphereExit;

    #endregion

    #region MONOBEHAVIOUR

    private void Update()
    {
        // While the save window is shown, both press and release are ignored.
        if(UIWindowSaveGame.isDisplayed)
        {
            return;
        }

        if(Input.GetKeyDown(KeyCode.Space))
        {            
            // Killing by id first stops a half-finished opposite tween, and the new one starts
            // from the current value, so a quick tap reverses from wherever the transition had
            // reached.
            DOTween.Kill(TweenConfig.ID.TWEEN_ADJUST_COLOR);
            DOTween.To(()=> Shader.GetGlobalFloat("Nooslider"), x => Shader.SetGlobalFloat("Nooslider", x), 1f, 0.5f).SetId(TweenConfig.ID.TWEEN_ADJUST_COLOR);

            DOTween.Kill(TweenConfig.ID.TWEEN_NOOSPHERE_POST_PROCESS_WEIGHT);
            DOTween.To(()=> noospherePostProcessVolume.weight, x => noospherePostProcessVolume.weight = x, 1f, 0.5f).SetId(TweenConfig.ID.TWEEN_NOOSPHERE_POST_PROCESS_WEIGHT);

            if(onNoosphereEnter != null)
            {
                onNoosphereEnter.Invoke();
            }
        }

        if(Input.GetKeyUp(KeyCode.Space))
        { 
            DOTween.Kill(TweenConfig.ID.TWEEN_ADJUST_COLOR);
            DOTween.To(()=> Shader.GetGlobalFloat("Nooslider"), x => Shader.SetGlobalFloat("Nooslider", x), 0f, 0.5f).SetId(TweenConfig.ID.TWEEN_ADJUST_COLOR);

            DOTween.Kill(TweenConfig.ID.TWEEN_NOOSPHERE_POST_PROCESS_WEIGHT);
            DOTween.To(()=> noospherePostProcessVolume.weight, x => noospherePostProcessVolume.weight = x, 0f, 0.5f).SetId(TweenConfig.ID.TWEEN_NOOSPHERE_POST_PROCESS_WEIGHT);

            if(onNoosphereExit != null)
            {
                onNoosphereExit.Invoke();
            }
        }
    }
    #endregion
}
}
