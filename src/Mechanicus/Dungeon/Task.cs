using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Timelines;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using Action = Mechanicus.Dungeon.Blackbox.Actions.Action;

namespace Mechanicus.Dungeon
{
    public abstract class Task : Blackbox.Tasks.ITask
    {
        private Dictionary<BlackboxConfig.PARAMS, object> customParams = new Dictionary<BlackboxConfig.PARAMS, object>();
        protected string creator;

        protected Task() : base()
        {

        }

        public virtual void Reset()
        {
            customParams = new Dictionary<BlackboxConfig.PARAMS, object>();
        }

        public Blackbox.Tasks.ITask AddParam(BlackboxConfig.PARAMS name, object param)
        {
            customParams.Add(name, param);
            return this;
        }

        public Blackbox.Tasks.ITask SetStepLayer(object param)
        {
            return AddParam(BlackboxConfig.PARAMS.STEP_LAYER, param);
        }

        public Blackbox.Tasks.ITask SetStepSubLayer(object param)
        {
            return AddParam(BlackboxConfig.PARAMS.STEP_SUB_LAYER, param);
        }

        protected T GetParam<T>(BlackboxConfig.PARAMS name)
        {
            object val;
            customParams.TryGetValue(name, out val);

            if (val == null)
                return default(T);

            try
            {
                return (T)val;
            }
            catch (Exception e)
            {
                return default(T);
            }
        }

        public abstract IEnumerator Execute();

        protected IEnumerator Execute(Blackbox.Tasks.ITask task)
        {
            foreach (BlackboxConfig.PARAMS customParam in Enum.GetValues(typeof(BlackboxConfig.PARAMS)).Cast<BlackboxConfig.PARAMS>())
            {
                if (customParams.ContainsKey(customParam) && !task.GetCustoParams().ContainsKey(customParam))
                {
                    task.AddParam(customParam, GetParam<object>(customParam));
                }
            }

            if (task is ITaskFactory)
            {
                ITaskFactory factoryTask = task as ITaskFactory;

                yield return factoryTask.Execute(factoryTask.GetTask());
            }
            else
            {
                yield return Blackbox.BlackboxManager.Execute(task, this);
            }
        }

        protected void StartBlackboxRoutine(IEnumerator blackboxRoutine)
        {
            BlackboxManager.StartBlackboxRoutine(blackboxRoutine);
        }

        protected T AddAction<T>(T action) where T : Action
        {
            foreach (BlackboxConfig.PARAMS customParam in Enum.GetValues(typeof(BlackboxConfig.PARAMS)).Cast<BlackboxConfig.PARAMS>())
            {
                if (customParams.ContainsKey(customParam) && !action.GetCustomParams().ContainsKey(customParam))
                {
                    action.AddParam(customParam, GetParam<TimelineConfig.LAYER>(customParam));
                }
            }

            if (action is IActionFactory)
            {
                IActionFactory factoryAction = action as IActionFactory;

                Action subAction = factoryAction.GetAction();

                return AddAction(subAction) as T;
            }
            
            action.ManageGameEffects();
            action.ManageSteps();
            
            return action;
        }

        protected void Apply(GameEffect gameEffect)
        {
            gameEffect.Apply();
        }

        protected void AppendStep(IStep step, TimelineConfig.LAYER? layer = null, TimelineConfig.SUB_LAYER? subLayer = null)
        {
            if(layer == null)
            layer = GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER);

            if (subLayer == null)
                subLayer = GetParam<TimelineConfig.SUB_LAYER>(BlackboxConfig.PARAMS.STEP_SUB_LAYER);

            BlackboxManager.timeline.Append(step, layer.Value, subLayer.Value);
        }

        protected void AddStepError()
        {
            AppendStep(new StepUIPostFXShow(AssetLibrary.Get<UIDungeonLibrary>().matPostFXForbidden, 0.5f, true));
        }

        public override string ToString()
        {
            return base.ToString() + " " + AddToStringInfo() + "\ncreator:" + this.creator;
        }

        protected virtual string AddToStringInfo()
        {
            return string.Empty;
        }

        void Blackbox.Tasks.ITask.CreateBy(object creator)
        {
            try
            {
                this.creator = creator.ToString();
            }
            catch (Exception e)
            {
                this.creator = creator.GetType().ToString();
            }
        }

        Dictionary<BlackboxConfig.PARAMS, object> Blackbox.Tasks.ITask.GetCustoParams()
        {
            return this.customParams;
        }
    }
}
