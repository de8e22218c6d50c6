/*
 * Timeline step that writes one value to a named global shader float when it starts, so any shader
 * reading that global sees it, and completes on its first Update.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepShaderGlobalFloat : Step
    {
        private readonly string propertyName;

        private readonly float value;
        public StepShaderGlobalFloat(string propertyName, float value) 
        {
            this.propertyName = propertyName;
            this.value = value;
        }
        
        public override void Start() => Shader.SetGlobalFloat(propertyName, value);

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
