/*
 * Groups the actions that edit a battle's turn order; ActionTurnEnd itself applies no effects and
 * builds no steps. Every ActionTurnEntity subclass works on a TurnManager held as item. The base
 * class routes ManageGameEffects and ManageSteps to two abstract hooks. The effect hook applies
 * one or more turn-entity game effects, and the steps hook appends a refresh of the turn entities
 * UI, with Delay first hiding the control and skills UI.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionTurnEnd : Action
    {
        public ActionTurnEnd(Player player) : base()
        {
            
        }

        public override void ManageGameEffects()
        {
        }

        public override void ManageSteps()
        {
        }
    }

    /// <summary>
    /// This an envelope class to any action performed by a TurnEntity.
    /// </summary>
    public abstract class ActionTurnEntity : ActionItem<TurnManager>
    {
        /// <summary>
        /// The TurnManager becomes item, which every subclass reads.
        /// </summary>
        protected ActionTurnEntity(TurnManager turnManager) : base(turnManager)
        {
            //Nothing
        }

        /// <summary>
        /// Subclasses supply their effects through ManageTurnEntityGameEffects instead of
        /// overriding this method.
        /// </summary>
        public override void ManageGameEffects()
        {
            ManageTurnEntityGameEffects();
        }

        public override void ManageSteps()
        {
            ManageTurnEntitySteps();
        }

        /// <summary>
        /// This is called once per ManageGameEffects; implementations apply turn-entity effects to
        /// item.
        /// </summary>
        protected abstract void ManageTurnEntityGameEffects();

        protected abstract void ManageTurnEntitySteps();
    }

    public class ActionTurnEntityAdd : ActionTurnEntity
    {
        private INodeControllable nodeControllable;
        /// <summary>
        /// Null keeps each entity's own initiative; a value replaces it on every entity of the
        /// node.
        /// </summary>
        private int? overrideInitiative;

        /// <summary>
        /// These are the neighbours the entity would sit between. They are overwritten for each
        /// entity, so after a node with several entities they hold the last entity's pair. Only
        /// betweenA is passed to the insertion effect.
        /// </summary>
        private ITurnEntity betweenA;
        private ITurnEntity betweenB;

        /// <summary>
        /// This reflects only the last entity checked, and keeps its previous value when there is
        /// no current turn entity.
        /// </summary>
        private bool executed;

        public ActionTurnEntityAdd(TurnManager turnManager, INodeControllable nodeControllable, int? overrideInitiative = null) : base(turnManager)
        {
            this.nodeControllable = nodeControllable;
            this.overrideInitiative = overrideInitiative;
        }

        protected override void ManageTurnEntityGameEffects()
        {
            // A node may contribute several turn entities, and each is inserted in turn.
            foreach (TurnEntityControllable turnEntityControllable in nodeControllable.GetTurnEntityControllables())
            {
                // The initiative is overridden before the neighbours are looked up, so the
                // insertion uses the new value.
                if (overrideInitiative != null)
                {
                    turnEntityControllable.SetInitiative(overrideInitiative.Value);
                }

                betweenA = item.GetBeforeTurnEntityIfInsert(turnEntityControllable);
                betweenB = item.GetAfterTurnEntityIfInsert(turnEntityControllable);
                Apply(new GameEffectTurnEntityAddAfter(item, turnEntityControllable, betweenA));

                // When there is a current turn entity, a newcomer whose initiative exceeds the
                // current one's is marked executed. With a current initiative of 5, a newcomer at
                // 8 is marked, while a newcomer at 3 or 5 stays unexecuted.
                ITurnEntity currentTurnEntityTurnPhaseActual = item.GetCurrentTurnEntity();
                if (currentTurnEntityTurnPhaseActual != null)
                {
                    executed = false;
                    if (currentTurnEntityTurnPhaseActual.GetInitiative() < ((ITurnEntity)turnEntityControllable).GetInitiative())
                    {
                        Apply(new GameEffectTurnEntitySetExecuted(turnEntityControllable, true));
                        executed = true;
                    }
                }
            }
        }

        protected override void ManageTurnEntitySteps()
        {
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }

    public class ActionTurnEntityAddBefore : ActionTurnEntity
    {
        private readonly ITurnEntity turnEntity;
        private ITurnEntity before;

        public ActionTurnEntityAddBefore(TurnManager turnManager, ITurnEntity turnEntity, ITurnEntity before) : base(turnManager)
        {
            this.turnEntity = turnEntity;
            this.before = before;
        }

        protected override void ManageTurnEntityGameEffects()
        {
            // Inserts turnEntity relative to before through a single effect, with no initiative
            // handling.
            Apply(new GameEffectTurnEntityAddBefore(item, turnEntity, before));
        }

        protected override void ManageTurnEntitySteps()
        {
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }

    public class ActionTurnEntityDelay : ActionTurnEntity
    {
        private ITurnEntity turnEntity;

        public ActionTurnEntityDelay(TurnManager turnManager, ITurnEntity turnEntity) : base(turnManager)
        {
            this.turnEntity = turnEntity;
        }

        protected override void ManageTurnEntityGameEffects()
        {
            // delayIndex counts the entities already flagged delayed before this one is flagged.
            // With two delayed entities, this one gets index 2; if turnEntity is itself already
            // delayed, it counts itself.
            int delayIndex = 0;
            foreach (ITurnEntity turnEntityLocal in item.GetTurnEntities())
            {
                if (turnEntityLocal.IsDelayed)
                {
                    delayIndex++;
                }
            }

            Apply(new GameEffectTurnEntitySetDelay(turnEntity, true));
            Apply(new GameEffectTurnEntitySetDelayIndex(turnEntity, delayIndex));
        }

        protected override void ManageTurnEntitySteps()
        {
            // Hides the control UI and then the skill UI over 0.5, before refreshing the turn
            // entities.
            AppendStep(new StepUIControlHide());
            AppendStep(new StepUISkillsHide(0.5f));
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }

    public class ActionTurnEntityExecute : ActionTurnEntity
    {
        private ITurnEntity turnEntity;

        public ActionTurnEntityExecute(TurnManager turnManager, ITurnEntity turnEntity) : base(turnManager)
        {
            this.turnEntity = turnEntity;
        }

        protected override void ManageTurnEntityGameEffects()
        {
            // The entity is marked executed before the execute effect is applied.
            Apply(new GameEffectTurnEntitySetExecuted(turnEntity, true));
            Apply(new GameEffectTurnEntityExecute(turnEntity));
        }

        protected override void ManageTurnEntitySteps()
        {
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }

    public class ActionTurnEntityRemove : ActionTurnEntity
    {
        private INodeControllable node;

        public ActionTurnEntityRemove(TurnManager turnManager, INodeControllable node) : base(turnManager)
        {
            this.node = node;
        }

        protected override void ManageTurnEntityGameEffects()
        {
            // Walks the list backwards and reads it afresh on each pass. If a removal takes effect
            // immediately, it only shifts entries already visited. Every entity whose
            // NodeControllable is node is removed.
            for (int i = item.GetTurnEntities().Count - 1; i >= 0; i--)
            {
                if (item.GetTurnEntities()[i] is TurnEntityControllable turnEntity && turnEntity.NodeControllable == node)
                {
                    Apply(new GameEffectTurnEntityRemove(item, turnEntity));
                }
            }
        }

        protected override void ManageTurnEntitySteps()
        {
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }

    public class ActionTurnEntityRemoveTurnEntity : ActionTurnEntity
    {
        private ITurnEntity turnEntity;

        public ActionTurnEntityRemoveTurnEntity(TurnManager turnManager, ITurnEntity turnEntity) : base(turnManager)
        {
            this.turnEntity = turnEntity;
        }

        protected override void ManageTurnEntityGameEffects()
        {
            // Removes one given entity rather than all entities of a node.
            Apply(new GameEffectTurnEntityRemove(item, turnEntity));
        }

        protected override void ManageTurnEntitySteps()
        {
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }

    /// <summary>
    /// Resets state executed = false and delay = false for turnEntities.
    /// </summary>
    public class ActionTurnEntityReset : ActionTurnEntity
    {
        private ITurnEntity turnEntity;

        public ActionTurnEntityReset(TurnManager turnManager, ITurnEntity turnEntity) : base(turnManager)
        {
            this.turnEntity = turnEntity;
        }

        protected override void ManageTurnEntityGameEffects()
        {
            Apply(new GameEffectTurnEntitySetExecuted(turnEntity, false));
            Apply(new GameEffectTurnEntitySetDelay(turnEntity, false));
            // Index 0 matches the value Delay assigns when no other entity is delayed.
            Apply(new GameEffectTurnEntitySetDelayIndex(turnEntity, 0));
        }

        protected override void ManageTurnEntitySteps()
        {
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }

    /// <summary>
    /// Sets the turnEntity as the current turn.
    /// </summary>
    public class ActionTurnEntitySet : ActionTurnEntity
    {
        private ITurnEntity turnEntity;

        /// <summary>
        /// The NotNull annotation marks turnEntity as required for JetBrains code analysis; it is
        /// not a runtime check.
        /// </summary>
        public ActionTurnEntitySet(TurnManager turnManager, [JetBrains.Annotations.NotNull] ITurnEntity turnEntity) : base(turnManager)
        {
            this.turnEntity = turnEntity;
        }

        protected override void ManageTurnEntityGameEffects()
        {
            Apply(new GameEffectTurnEntitySet(item, turnEntity));
        }

        protected override void ManageTurnEntitySteps()
        {
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }

    public class ActionTurnEntitySetup : ActionTurnEntity
    {
        private System.Collections.Generic.List<INodeControllable> nodeControllables;

        public ActionTurnEntitySetup(TurnManager turnManager, System.Collections.Generic.List<INodeControllable> nodeControllables) : base(turnManager)
        {
            this.nodeControllables = nodeControllables;
        }

        protected override void ManageTurnEntityGameEffects()
        {
            // The whole node list goes to a single setup effect instead of adding each node
            // through ActionTurnEntityAdd.
            Apply(new GameEffectTurnEntitySetup(item, nodeControllables));
        }

        protected override void ManageTurnEntitySteps()
        {
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }
}
