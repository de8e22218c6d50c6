/*
 * Fills a container with one item per equipped passive skill. Initialize starts it inactive, and
 * Hide does nothing.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Sirenix.Utilities;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
  public class UISkillsPassiveContainer : UIPrefabContainer, IUIElement
  {
    public UISkillsPassiveItem prefabItem;

    public void Populate(IEquipable nodeEquipable)
    {
      // The container is emptied first. Skills flagged NOT_DISPLAYED are then dropped even when
      // passive, and each remaining skill gets its own item.
      Clear();
      nodeEquipable.GetEquipedSkills().Where(s => s.GetBehaviourType().Is(SkillBehaviourType.TYPE.PASSIVE)).Where(s => !s.GetBehaviourType().Is(SkillBehaviourType.TYPE.NOT_DISPLAYED)).ForEach(s =>
      {
        UISkillsPassiveItem item = Instantiate(prefabItem);
        item.Populate(s);
        Push(item.transform);
      });
    }

    public void Initialize()
    {
      gameObject.SetActive(false);
    }

    public void Hide()
    {
    }
  }
}
