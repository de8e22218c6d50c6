/*
 * Forwards the spawn validation button from the InputEvents hub to OnBtnValidateSpawn. It binds no
 * keys, and it receives clicks only while its dependencies are enabled.
 */
namespace Mechanicus.Dungeon.Input
{
    using ZenveVik.Inputs;
    using System;
    using System.Collections.Generic;
    public class InputInterpreterUISpawnMechanicus : InputInterpreter
    {
        public event Action OnBtnValidateSpawn;

        public override void CleanEvents()
        {
            this.OnBtnValidateSpawn = null;
        }

        protected override void SetupBindings()
        {
        }

        public override IEnumerable<Type> GetDependencies()
        {
            return null;
        }

        protected override void EnableDependencies()
        {
            InputEvents.OnBtnValidateSpawn.Listen(BtnValidateSpawn);
        }

        protected override void DisableDependencies()
        {
            InputEvents.OnBtnValidateSpawn.Unlisten(BtnValidateSpawn);
        }
        /// <summary>
        /// A click arriving when nothing is subscribed is dropped.
        /// </summary>
        private void BtnValidateSpawn()
        {
            if (this.OnBtnValidateSpawn != null)
                this.OnBtnValidateSpawn();
        }
    }
}
