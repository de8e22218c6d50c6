/*
 * Fills a turn-order timeline of slots with the entities that are displayed in the timeline: one
 * highlighted slot followed by a list. Refresh first lists the entities still to act this turn. It
 * then calls FillExtraTurn, which lists all displayed entities for each following execution
 * offset, recursing one offset further until every slot is used. GetNextUiTurnEntity hands out the
 * slots in order, and its ref counters are threaded through both passes.
 */
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Data.Level;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UITurnEntities : MonoBehaviour, IUIElement
    {
        [SerializeField]
        private UITurnEntityInfo selectedTurnEntity;

        [SerializeField]
        private List<UITurnEntityInfo> turnEntities;

        public void Initialize()
        {
            
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
            ResetTurnEntities();
        }

        /// <summary>
        /// Called on hide and whenever there is nothing to display.
        /// </summary>
        private void ResetTurnEntities()
        {
            selectedTurnEntity.Clean();

            foreach (var te in turnEntities)
            {
                te.Clean();
            }
        }

        private int GetUiTurnEntitiesCount()
        {
            // One highlighted slot plus each list slot; for example, 4 list slots give 5.
            return 1 + turnEntities.Count;
        }

        public void Refresh(List<ITurnEntity> tEntities)
        {
            if (tEntities == null)
            {
                ResetTurnEntities();
                return;
            }
            
            var enl = tEntities.Where(t =>
            {
                if (!t.DisplayInTimeline()) return false;
                return true;
            });

            if (!enl.Any())
            {
                ResetTurnEntities();
                return;
            }

            bool selected = false;
            int index = 0;
            int uiUsed = 0;
            var nbExecutionOffset = 0;

            var offset = 0;
            // From turn 2 on, the turn number serves as both the initiative offset and the
            // execution offset. Turn 1 uses 0 for both.
            if (BattleManager.TurnManager.GetTurnNumber() > 1)
            {
                offset = BattleManager.TurnManager.GetTurnNumber();
                nbExecutionOffset = offset;
            }

            var currentTurnEntities = enl.Where(t => !t.IsExecuted)
                                         .OrderByDescending(t => t.IsDelayed ? (-500000 - t.DelayIndex) : t.GetInitiative(offset));
            foreach (var te in currentTurnEntities)
            {
                if (!te.CanExecute(nbExecutionOffset))
                    continue;

                var ui = GetNextUiTurnEntity(ref selected, ref index);

                // All slots are taken, so no extra turns are added.
                if (ui == null)
                    return;

                ui.Refresh(te, nbExecutionOffset);
                uiUsed++;
            }
            // Later passes list entities for future executions, including those that have already
            // executed this turn.
            nbExecutionOffset++;
            FillExtraTurn(enl, ref selected, ref index, ref uiUsed, ref nbExecutionOffset);
        }

        private void FillExtraTurn(IEnumerable<ITurnEntity> tEntities, ref bool selected, ref int index, ref int uiUsed, ref int nbExecutionOffset)
        {
            // Copied to a local because a lambda cannot capture a ref parameter.
            var offset = nbExecutionOffset;
            tEntities = tEntities.OrderByDescending(t => t.GetInitiative(offset));
            foreach (var te in tEntities)
            {
                if (!te.CanExecute(nbExecutionOffset))
                    continue;

                var ui = GetNextUiTurnEntity(ref selected, ref index);

                if (ui == null)
                    return;

                ui.Refresh(te, nbExecutionOffset);
                uiUsed++;
            }

            // For example, with 5 slots, 2 filled by the current turn and 3 filled here give
            // uiUsed 5, which stops the recursion.
            if (uiUsed >= GetUiTurnEntitiesCount())
                return;

            nbExecutionOffset++;
            FillExtraTurn(tEntities, ref selected, ref index, ref uiUsed, ref nbExecutionOffset);
        }

        private UITurnEntityInfo GetNextUiTurnEntity(ref bool selected, ref int index)
        {
            // The first call returns the highlighted slot; later calls walk the list until it runs
            // out and then return null.
            if (!selected)
            {
                selected = true;
                return selectedTurnEntity;
            }

            if (index >= turnEntities.Count)
                return null;

            var temp = turnEntities[index];
            index++;
            return temp;
        }
    }
}
