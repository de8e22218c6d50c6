/*
 * Timeline step that fills up to three text lines and three damage lines for a node's text info
 * HUD, shows them, and waits until every shown line reports it is done. Lines are filled through
 * the chained setters before Start; Start sends each non-empty line to the HUD with the shared
 * duration, and Update polls the HUD's matching update method for exactly those lines. The HUD
 * fetched in Start is kept for Update, so Start must run first.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeTextInfoShow : Step
    {
        INode node;
        string line1;
        string lineDamagePhysical;
        string lineDamageEnergy;
        /// <summary>
        /// The three damage lines have no color of their own; they are shown in line1Color, which
        /// SetLineDamage sets.
        /// </summary>
        string lineDamageHealth;

        Color line1Color;
        string line2;
        Color line2Color;
        string line3;
        Color line3Color;
        /// <summary>
        /// Passed to every line's Show call; it is -1 when no duration is given.
        /// </summary>
        float duration;
        /// <summary>
        /// Set in Start and read by Update.
        /// </summary>
        HUDTextInfo hud;
        bool isDead;
        bool isFriendlyFire;

        public StepHUDINodeTextInfoShow(INode node, float duration = -1f)
        {
            this.node = node;
            this.duration = duration;
            // Every line starts empty; an empty line counts as unused, and Start and Update skip
            // it.
            line1 = string.Empty;
            line2 = string.Empty;
            line3 = string.Empty;
            lineDamagePhysical = string.Empty;
            lineDamageEnergy = string.Empty;
            lineDamageHealth = string.Empty;
        }

        /// <summary>
        /// Fills the first free slot: line1 only while line1 and all three damage lines are empty,
        /// else line2, else line3; a fourth call changes nothing. For example, after SetLineDamage
        /// the first SetLine goes to line2.
        /// </summary>
        public StepHUDINodeTextInfoShow SetLine(string text, Color color)
        {
            if (line1.Length == 0 && lineDamagePhysical.Length == 0 && lineDamageEnergy.Length == 0 && lineDamageHealth.Length == 0)
            {
                return SetLine1(text, color);
            }
            else if (line2.Length == 0)
            {
                return SetLine2(text, color);
            }
            else if (line3.Length == 0)
            {
                return SetLine3(text, color);
            }

            return this;
        }

        public StepHUDINodeTextInfoShow SetLine1(string text, Color color)
        {
            // Null becomes empty, so the Length checks in Start and Update never meet null.
            if (string.IsNullOrEmpty(text))
            {
                text = string.Empty;
            }
            line1 = text;
            line1Color = color;

            return this;
        }

        public StepHUDINodeTextInfoShow SetLine2(string text, Color color)
        {
            // Same null handling as SetLine1.
            if (string.IsNullOrEmpty(text))
            {
                text = string.Empty;
            }
            line2 = text;
            line2Color = color;

            return this;
        }

        public StepHUDINodeTextInfoShow SetLine3(string text, Color color)
        {
            // Same null handling as SetLine1.
            if (string.IsNullOrEmpty(text))
            {
                text = string.Empty;
            }
            line3 = text;
            line3Color = color;

            return this;
        }

        /// <summary>
        /// Each damage type writes its own slot and sets line1Color, which line1 and all damage
        /// lines share, so a later call recolors every one of them; a type without a slot writes
        /// line1 instead.
        /// </summary>
        public StepHUDINodeTextInfoShow SetLineDamage(string text, DamageConstant.DAMAGE_TYPE damageType)
        {
            // White holds only for the default case; each damage case overwrites it.
            line1Color = Color.white;
            switch (damageType)
            {
                case DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL:
                    lineDamagePhysical = text;
                    line1Color = ColorConstant.armorPhysical;
                    break;
                case DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC:
                    lineDamageEnergy = text;
                    line1Color = ColorConstant.armorEnergetic;
                    break;
                case DamageConstant.DAMAGE_TYPE.HEALTH:
                    lineDamageHealth = text;
                    line1Color = ColorConstant.health;
                    break;

                default:
                    line1 = text;
                    break;
            }

            return this;
        }

        public StepHUDINodeTextInfoShow SetDead(bool value)
        {
            isDead = value;

            return this;
        }

        public StepHUDINodeTextInfoShow SetFriendlyFire(bool value)
        {
            isFriendlyFire = value;

            return this;
        }

        public override void Start()
        {
            hud = node.Get().Hud.GetHud<HUDTextInfo>();
            var nodeDestroyable = node as INodeDestroyable;
            // Only Necron nodes get a base position, chosen by whether they have been in the main
            // noosphere; other nodes leave it as it was.
            if (nodeDestroyable != null && nodeDestroyable.IsNecron())
            {
                hud.SetBasePosition(nodeDestroyable.HasBeenInMainNoosphere);
            }

            // Each line is set and shown only when non-empty, so unused slots on the HUD are left
            // untouched.
            if (line1.Length > 0)
            {
                hud.SetLine1(line1, line1Color);
                hud.ShowLine1(duration);
            }

            if (lineDamagePhysical.Length > 0)
            {
                hud.SetLinePhysical(lineDamagePhysical, line1Color);
                hud.ShowLineDamagePhysical(duration);
            }
            if (lineDamageEnergy.Length > 0)
            {
                hud.SetLineEnergy(lineDamageEnergy, line1Color);
                hud.ShowLineDamageEnergy(duration);
            }
            if (lineDamageHealth.Length > 0)
            {
                hud.SetLineHealth(lineDamageHealth, line1Color);
                hud.ShowLineDamageHealth(duration);
            }

            if (line2.Length > 0)
            {
                hud.SetLine2(line2, line2Color);
                hud.ShowLine2(duration);
            }

            if (line3.Length > 0)
            {
                hud.SetLine3(line3, line3Color);
                hud.ShowLine3(duration);
            }

            // Both flags are sent on every Start, so a false value clears a state set earlier.
            hud.SetDead(isDead);
            hud.SetFriendlyFire(isFriendlyFire);
        }

        public override bool Update(float deltaTime)
        {
            // If the base step already reports done, this returns at once without polling the HUD.
            if (base.Update(deltaTime)) return true;

            // Starts true and is cleared by any shown line whose update returns false, so the step
            // ends only when all shown lines return true; with no lines at all it ends on the
            // first call.
            bool isComplete = true;
            if (line1.Length > 0)
            {
                // Each shown line's update is still called after another returned false, because
                // the conditional does not skip the call.
                isComplete = (!hud.UpdateLine1()) ? false : isComplete;
            }

            if (lineDamagePhysical.Length > 0)
            {
                isComplete = (!hud.UpdateLineDamagePhysical()) ? false : isComplete;
            }
            if (lineDamageEnergy.Length > 0)
            {
                isComplete = (!hud.UpdateLineDamageEnergy()) ? false : isComplete;
            }
            if (lineDamageHealth.Length > 0)
            {
                isComplete = (!hud.UpdateLineDamageHealth()) ? false : isComplete;
            }

            if (line2.Length > 0)
            {
                isComplete = (!hud.UpdateLine2()) ? false : isComplete;
            }

            if (line3.Length > 0)
            {
                isComplete = (!hud.UpdateLine3()) ? false : isComplete;
            }

            return isComplete;
        }
        
        public override void End() {}
    }
}
