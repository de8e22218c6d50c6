/*
 * Timeline steps that drive the life and reanimate widgets on a destroyable node's HUD. Each step
 * looks the widget up through the node's Hud in Start. All steps except the timed show report
 * completion on their first Update, so a timeline moves past them in one tick. The timed show
 * keeps running until its duration elapses and then hides the widget itself. With its default time
 * of -1 it ends at once and leaves the widget shown.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using ZenveVik.TimeManager;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeDestroyableHealthSetStateNormal : StepItem<INodeDestroyable>
    {
        public StepHUDINodeDestroyableHealthSetStateNormal(INodeDestroyable nodeDestroyable) : base(nodeDestroyable)
        {
        }

        public override void Start()
        {
            item.Get().Hud.GetHud<HUDEntityLife>().SetStateNormal();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {

        }
    }

    public class StepHUDINodeDestroyableHealthSetStateRegenerate : StepItem<INodeDestroyable>
    {
        public StepHUDINodeDestroyableHealthSetStateRegenerate(INodeDestroyable nodeDestroyable) : base(nodeDestroyable)
        {
        }

        public override void Start()
        {
            item.Get().Hud.GetHud<HUDEntityLife>().SetStateRegenerate();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {

        }
    }

    public class StepHUDINodeDestroyableHealthShow : StepItem<INodeDestroyable>
    {
        private float time;
        private float currentTime;

        /// <summary>
        /// time defaults to -1, which means no auto-hide: Update then finishes on its first call
        /// and the widget stays visible.
        /// </summary>
        public StepHUDINodeDestroyableHealthShow(INodeDestroyable nodeDestroyable, float time = -1) : base(nodeDestroyable)
        {
            this.time = time;
        }

        public override void Start()
        {
            // An unscanned node gets no life bar; Update makes the same check and then ends
            // immediately.
            if (!item.IsScanned()) return;

            item.Get().Hud.GetHud<HUDEntityLife>().Show();

            // A second hide path, scheduled through TimeManager, runs only when crd is set and a
            // positive duration was given.
            if (crd && time > 0)
            {
                TimeManager.Delay(time, () => item.Get().Hud.GetHud<HUDEntityLife>().Hide());
            }
        }

        public override bool Update(float deltaTime)
        {
            if (!item.IsScanned()) return true;
            currentTime += deltaTime;
            // Example: time 1.0 with 0.4 s ticks gives currentTime 0.4, 0.8, 1.2; the third tick
            // hides the widget and returns true. A time of exactly 0 skips the hide but still ends
            // once any positive delta has accumulated.
            if (time > 0 && currentTime > time)
            {
                item.Get().Hud.GetHud<HUDEntityLife>().Hide();
            }
            return time < 0 || currentTime > time;
        }
        public override void End()
        {

        }

        public override string ToString()
        {
            // Appends the item, the resolved node and that node's GameObject name to the base
            // description.
            return base.ToString() + " "
                        + this.item + " "
                        + this.item.Get() + " "
                        + item.Get().gameObject.name;
        }
    }
    public class StepHUDINodeDestroyableHealthUnreveal : StepItem<INodeDestroyable>
    {
        public StepHUDINodeDestroyableHealthUnreveal(INodeDestroyable nodeDestroyable) : base(nodeDestroyable)
        {
        }

        public override void Start()
        {
            item.Get().Hud.GetHud<HUDEntityLife>().Unreveal();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {

        }
    }


    public class StepHUDINodeDestroyableReanimateHide : StepItem<INodeDestroyable>
    {

        public StepHUDINodeDestroyableReanimateHide(INodeDestroyable nodeDestroyable) : base(nodeDestroyable)
        {
        }

        public override void Start()
        {
            item.Get().Hud.GetHud<HUDReanimate>().Hide();

        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {

        }
    }

    public class StepHUDINodeDestroyableReanimateShow : StepItem<INodeDestroyable>
    {
        private int countdownValue;

        /// <summary>
        /// countdownValue is captured when the step is built and handed to HUDReanimate.Show in
        /// Start; it is not re-read later.
        /// </summary>
        public StepHUDINodeDestroyableReanimateShow(INodeDestroyable nodeDestroyable, int countdownValue) : base(nodeDestroyable)
        {
            this.countdownValue = countdownValue;
        }

        public override void Start()
        {
            item.Get().Hud.GetHud<HUDReanimate>().Show(countdownValue);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }
}
