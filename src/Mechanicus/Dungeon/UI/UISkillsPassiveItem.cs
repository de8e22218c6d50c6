/*
 * Draws one passive skill as a button coloured from the skill's colour pair and reports pointer
 * enter and exit.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Input;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
  public class UISkillsPassiveItem : UIFullButton
  {
    private ISkill skill;
    /// <summary>
    /// Static, so the callbacks are shared by every item: assigning one replaces the handler for
    /// all of them.
    /// </summary>
    public static Action<ISkill> onHover;
    public static Action onExit;

    private void Start()
    {
      // Handlers are attached in Start, so an item reports hover only once Start has run.
      OnEnter += Enter;
      OnExit += Exit;
    }

    public void Populate(ISkill skill)
    {
      this.skill = skill;
      UIFullButtonConfig skillPassive = AssetLibrary.Get<UILibrary>().skillPassive;
      
      ColorPair colorPair = AssetLibrary.Get<UILibrary>().GetColorPair(skill.GetRefSkill());
      icon.color = colorPair.mainColor;
      background.color = colorPair.secondaryColor;
      
      Setup(skillPassive);
      icon.sprite = skill.Get<SkillBehaviourIcons>().GetIcon();
    }

    private void Enter(STATE state)
    {
      // The input event is dispatched first; the static callback is optional and skipped when
      // unset.
      InputEvents.OnBtnSkillPointerEnter.Dispatch(skill);
      if (onHover == null)
        return;
      onHover(skill);
    }

    private void Exit()
    {
      InputEvents.OnBtnSkillPointerExit.Dispatch(skill);
      if (onExit == null)
        return;
      onExit();
    }
  }
}
