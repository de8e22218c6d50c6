/*
 * Timeline step that calls SetParameter on an FMOD event instance when it starts, passing the
 * stored parameter name, value and duration, then finishes on its first Update without waiting for
 * that duration to pass.
 */
using ZenveVik.Utils.Fmod;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepFmodEventInstanceSetParameterValue : StepItem<FmodEventInstance>
    {
        private readonly string parameterName;
        private readonly float value;
        private readonly float duration;
        public StepFmodEventInstanceSetParameterValue(FmodEventInstance fmodEventInstance, string parameterName, float value, float duration = 0f) : base(fmodEventInstance)
        {
            this.parameterName = parameterName;
            this.value = value;
            this.duration = duration;
        }
        
        public override void Start() => item.SetParameter(parameterName, value, duration);

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
