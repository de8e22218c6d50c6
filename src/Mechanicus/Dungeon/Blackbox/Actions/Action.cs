/*
 * Base for actions that produce two kinds of output: ManageGameEffects applies IGameEffect objects
 * through Apply, and ManageSteps queues IStep objects on the shared BlackboxManager timeline
 * through AppendStep. Chained AddParam calls fill a per-action parameter dictionary. When no layer
 * is given, AppendStep reads it from those parameters, so they must be added before ManageSteps
 * runs.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public abstract class Action
    {      
        protected string creator;

        protected Action()
        { }

        protected void Apply(IGameEffect gameEffect)
        {
            gameEffect.Apply();
        }

        public abstract void ManageGameEffects();

        protected void AppendStep(IStep step, 
            TimelineConfig.LAYER? layer = null, 
            TimelineConfig.SUB_LAYER? subLayer = null)
        {
            // A missing layer is read from STEP_LAYER. If that parameter was never added, GetParam
            // yields default(LAYER), the enum's zero value; the sub-layer works the same way.
            if (!layer.HasValue)
            {
                layer = GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER);
            }
            if (!subLayer.HasValue)
            {
                subLayer = GetParam<TimelineConfig.SUB_LAYER>(BlackboxConfig.PARAMS.STEP_SUB_LAYER);
            }

            BlackboxManager.timeline.Append(step, layer.Value, subLayer.Value);
        }

        public abstract void ManageSteps();

        Dictionary<BlackboxConfig.PARAMS, object> customParams = new Dictionary<BlackboxConfig.PARAMS, object>();

        /// <summary>
        /// Adds a new key or overwrites an existing one, so the last value for a key wins. It
        /// returns this so calls can be chained.
        /// </summary>
        public Action AddParam(BlackboxConfig.PARAMS name, object param)
        {
            if (!customParams.ContainsKey(name))
            {
                customParams.Add(name,param);
                return this;
            }

            customParams[name] = param;
            return this;
        }

        /// <summary>
        /// An absent key, a null value or a value of another type all yield default(T) instead of
        /// throwing.
        /// </summary>
        protected T GetParam<T>(BlackboxConfig.PARAMS name)
        {
            object p;
            customParams.TryGetValue(name, out p);
            if (p == null) return default(T);

            try
            {
                return (T)p;
            }
            catch (Exception exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so a caller's edits change this action's
        /// parameters.
        /// </summary>
        public Dictionary<BlackboxConfig.PARAMS, object> GetCustomParams()
        {
            return customParams;
        }

        public void CreateBy(object creator)
        {
            try
            {
                this.creator = creator.ToString();
            }
            catch (Exception exception)
            {
                this.creator = creator.GetType().ToString();
            }
        }

        public override string ToString()
        {
            return base.ToString() + "\ncreator:" + creator;
        }
    }
}
