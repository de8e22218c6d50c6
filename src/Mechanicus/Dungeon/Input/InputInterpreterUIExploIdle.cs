/*
 * Handles UI input while exploration is idle. Node event triggers are forwarded through
 * OnEventTriggered. Clicks on playable nodes and pointer hover over skill buttons do not raise
 * events; they drive the skills panels directly through UIManager. All listeners are attached in
 * EnableDependencies and detached in DisableDependencies.
 */
using System;
using System.Collections.Generic;
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Input {
    public class InputInterpreterUIExploIdle : InputInterpreter {
        public event Action OnRefillLife;
        public event Action<INodeDungeonEvent> OnEventTriggered;

        public override void CleanEvents() {
            OnRefillLife = null;
            OnEventTriggered = null;
        }

        protected override void SetupBindings() {

        }

        public override IEnumerable<Type> GetDependencies() {
            return null;
        }

        protected override void EnableDependencies() {
            InputEvents.OnEventTriggered.Listen(EventTriggered);
            InputEvents.OnBtnNodePlayableClicked.Listen(BtnNodePlayableClicked);
            InputEvents.OnBtnSkillPointerEnter.Listen(BtnSkillPointerEnter);
            InputEvents.OnBtnSkillPointerExit.Listen(BtnSkillPointerExit);
        }

        protected override void DisableDependencies() {
            InputEvents.OnEventTriggered.Unlisten(EventTriggered);
            InputEvents.OnBtnNodePlayableClicked.Unlisten(BtnNodePlayableClicked);
            InputEvents.OnBtnSkillPointerEnter.Unlisten(BtnSkillPointerEnter);
            InputEvents.OnBtnSkillPointerExit.Unlisten(BtnSkillPointerExit);
        }

        private void EventTriggered(INodeDungeonEvent nodeEvent) {
            OnEventTriggered?.Invoke(nodeEvent);
        }

        private void BtnNodePlayableClicked(INodePlayable playable) {
            // The cast throws InvalidCastException if the clicked playable does not implement
            // INodeControllable.
            UIManager.GetUI<UISkills>().Display((INodeControllable) playable);
        }

        private void BtnSkillPointerEnter(ISkill skill) {
            // Shows the full info for whichever skill button the pointer entered.
            UIManager.GetUI<UISkillInfoContainer>().ShowFull(skill);
        }

        private void BtnSkillPointerExit(ISkill skill) {
            // The skill argument is ignored, so leaving any skill button hides the info container.
            UIManager.GetUI<UISkillInfoContainer>().Hide();
        }
    }
}
