/*
 * Drives one named parameter of an FMOD event instance. It either sets the parameter at once or
 * ramps it with a DOTween tween from the last value this wrapper stored. SetValue does nothing
 * while the parameter handle is null.
 */
using DG.Tweening;
using FMOD.Studio;

namespace ZenveVik.Utils.Fmod
{
    public class FmodParameterInstance
    {
        private global::FMOD.Studio.ParameterInstance parameterInstance;
        /// <summary>
        /// Last value written or reached by the tween, used as the next ramp's start; it begins at
        /// 0.
        /// </summary>
        private float parameterValue;
        private Tween twnValue;
        
        public FmodParameterInstance(global::FMOD.Studio.EventInstance eventInstance, string parameterName)
        {
            var result = eventInstance.getParameter(parameterName, out this.parameterInstance);

            if (result != global::FMOD.RESULT.OK)
            {
                // A failed lookup returns before the placeholder tween is made, leaving twnValue
                // null.
                return;
            }
            
            this.twnValue = DOTween.Sequence();
        }

        public void SetValue(float value, float duration)
        {
            if (this.parameterInstance == null)
            {
                return;
            }
            
            // Kills any earlier ramp so it never writes over the new value or races a new tween.
            if (this.twnValue != null)
            {
                this.twnValue.Kill(false);
            }

            if (duration <= 0f)
            {
                this.parameterValue = value;
                this.parameterInstance.setValue(value);
                return;
            }

            // With a stored value of 0.2, SetValue(1, 0.5f) ramps 0.2 to 1 over half a second and
            // writes each step to FMOD.
            this.twnValue = DOTween.To(() => this.parameterValue, x => this.parameterValue = x, value, duration).OnUpdate(delegate
            {
                this.parameterInstance.setValue(this.parameterValue);
            });
        }
    }
}
