/*
 * Defines the dungeon's input contexts, each an InputContext subclass that registers, in
 * SetupInterpreters, the interpreters it uses. The contexts differ only in which interpreters they
 * list and which of those are flagged with CheckUnderUi. The control and deploy contexts combine
 * UI, mouse, grid node and node interaction interpreters, while several smaller contexts register
 * a single UI interpreter.
 */
using ZenveVik.Inputs;

namespace Mechanicus.Dungeon.Input
{
    /// <summary>
    /// Use to block some input in some panel.
    /// </summary>
    public class InputContextControlSkill : InputContext
    {
        /// <summary>
        /// Skill control has the same first nine interpreters as unit control. It adds tactical
        /// point collecting, interactive node and servoskull follow interpreters, and leaves out
        /// the canticle UI.
        /// </summary>
        protected override void SetupInterpreters()
        {
            this.AddInterpreter<InputInterpreterUI>();
            this.AddInterpreter<InputInterpreterUpdate>();
            this.AddInterpreter<InputInterpreterINodeControllable>();
            this.AddInterpreter<InputInterpreterUINodeControllableAction>().CheckUnderUi();
            this.AddInterpreter<InputInterpreterHUDTacticalPointCollectable>();
            this.AddInterpreter<InputInterpreterHUDMoveValidate>();
            this.AddInterpreter<InputInterpreterHUDNodeNecronPropsScan>();
            this.AddInterpreter<InputInterpreterUICamera>().CheckUnderUi();
            this.AddInterpreter<InputInterpreterINodeDestroyable>();
            this.AddInterpreter<InputInterpreterINodeTacticalPointCollectable>();
            this.AddInterpreter<InputInterpreterINodeInteractive>();
            this.AddInterpreter<InputInterpreterINodeServoskullFollowable>();
            this.AddInterpreter<InputInterpreterToogleNoosphere>().CheckUnderUi();
            this.AddInterpreter<InputInterpreterMouse>();
            this.AddInterpreter<InputInterpreterGridNode>();
        }
    }

    /// <summary>
    /// Use to block some input in some panel.
    /// </summary>
    public class InputContextControlUnit : InputContext
    {
        /// <summary>
        /// Unit control shares its first nine interpreters, in the same order, with skill control.
        /// It drops the skill-only node interpreters and ends with the canticle UI interpreter,
        /// which ExploIdle and UICanticle also register.
        /// </summary>
        protected override void SetupInterpreters()
        {
            this.AddInterpreter<InputInterpreterUI>();
            this.AddInterpreter<InputInterpreterUpdate>();
            this.AddInterpreter<InputInterpreterINodeControllable>();
            this.AddInterpreter<InputInterpreterUINodeControllableAction>().CheckUnderUi();
            this.AddInterpreter<InputInterpreterHUDTacticalPointCollectable>();
            this.AddInterpreter<InputInterpreterHUDMoveValidate>();
            this.AddInterpreter<InputInterpreterHUDNodeNecronPropsScan>();
            this.AddInterpreter<InputInterpreterUICamera>().CheckUnderUi();
            this.AddInterpreter<InputInterpreterINodeDestroyable>();
            this.AddInterpreter<InputInterpreterToogleNoosphere>().CheckUnderUi();
            this.AddInterpreter<InputInterpreterMouse>();
            this.AddInterpreter<InputInterpreterGridNode>();
            this.AddInterpreter<InputInterpreterUICanticle>();
        }
    }

    /// <summary>
    /// Use in exploration after end of dungeon generation.
    /// </summary>
    public class InputContextDeployMechanicusEntities : InputContext
    {
        /// <summary>
        /// Deployment adds the playable node and mechanicus spawn UI interpreters. Unlike in the
        /// control contexts, its controllable action UI interpreter is not flagged with
        /// CheckUnderUi.
        /// </summary>
        protected override void SetupInterpreters()
        {
            this.AddInterpreter<InputInterpreterUI>();
            this.AddInterpreter<InputInterpreterINodePlayable>();
            this.AddInterpreter<InputInterpreterINodeDestroyable>();
            this.AddInterpreter<InputInterpreterMouse>();
            this.AddInterpreter<InputInterpreterUpdate>();
            this.AddInterpreter<InputInterpreterUINodeControllableAction>();
            this.AddInterpreter<InputInterpreterUISpawnMechanicus>();
            this.AddInterpreter<InputInterpreterGridNode>();
        }
    }

    /// <summary>
    /// Use in exploration after end of dungeon generation.
    /// </summary>
    public class InputContextNoosphere : InputContext
    {
        /// <summary>
        /// The noosphere view keeps only the noosphere toggle, camera UI, controllable node and
        /// mouse interpreters, and flags the first two with CheckUnderUi.
        /// </summary>
        protected override void SetupInterpreters()
        {
            this.AddInterpreter<InputInterpreterToogleNoosphere>().CheckUnderUi();
            this.AddInterpreter<InputInterpreterUICamera>().CheckUnderUi();
            this.AddInterpreter<InputInterpreterINodeControllable>();
            this.AddInterpreter<InputInterpreterMouse>();
        }
    }

    public class InputContextUICanticle : InputContext
    {
        protected override void SetupInterpreters()
        {
            this.AddInterpreter<InputInterpreterUICanticle>();
        }
    }

    public class InputContextControlCamera : InputContext
    {
        protected override void SetupInterpreters()
        {
            // Camera control is the only context that flags its update interpreter with
            // CheckUnderUi. It is also the only one to add the drag-and-drop and screen border
            // camera interpreters.
            this.AddInterpreter<InputInterpreterCameraDragAndDrop>().CheckUnderUi();
            this.AddInterpreter<InputInterpreterUICamera>().CheckUnderUi();
            this.AddInterpreter<InputInterpreterScreenBorder>();
            this.AddInterpreter<InputInterpreterUpdate>().CheckUnderUi();
        }
    }

    /// <summary>
    /// Useless for the moment.... 
    /// </summary>
    public class InputContextStoryMessage : InputContext
    {
        /// <summary>
        /// Registers only the story message UI interpreter.
        /// </summary>
        protected override void SetupInterpreters()
        {
            this.AddInterpreter<InputInterpreterUIStoryMessage>();
        }
    }

    public class InputContextUINecronAwakening : InputContext
    {
        protected override void SetupInterpreters()
        {
            this.AddInterpreter<InputInterpreterUINecronAwakening>();
        }
    }

    public class InputContextExploEvent : InputContext
    {
        protected override void SetupInterpreters()
        {
            // Among the single-interpreter contexts, only this one flags its interpreter with
            // CheckUnderUi.
            this.AddInterpreter<InputInterpreterUIExploEvent>().CheckUnderUi();
        }
    }

    public class InputContextExploIdle : InputContext
    {
        protected override void SetupInterpreters()
        {
            // Idle exploration combines the generic UI interpreter with the idle and canticle UI
            // interpreters.
            this.AddInterpreter<InputInterpreterUI>();
            this.AddInterpreter<InputInterpreterUIExploIdle>();
            this.AddInterpreter<InputInterpreterUICanticle>();
        }
    }

    public class InputContextExploLeaveDungeon : InputContext
    {
        protected override void SetupInterpreters()
        {
            // Registers only the leave dungeon UI interpreter.
            this.AddInterpreter<InputInterpreterUILeaveDungeon>();
        }
    }

    public class InputContextAll : InputContext
    { 
        protected override void SetupInterpreters()
        {
        }
    }
}
