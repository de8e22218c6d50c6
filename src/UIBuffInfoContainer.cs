/*
 * Builds the buff rows for a buffable node. Each Populate shows the container, clears the old
 * rows, and creates one UIBuffInfo, wrapped in UIBuffBuff, for each buff whose ShowInUi is true.
 * If the node is also IEquipable, its equipped skills that are PASSIVE and not NOT_DISPLAYED
 * follow as rows wrapped in UIBuffSkill. A null node leaves the container visible but empty.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;
using Sirenix.Utilities;
using System.Linq;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;

public class UIBuffInfoContainer : UIPrefabContainer, IUIElement
{
    public UIBuffInfo prBuffInfo;

    private void Awake()
    {
        Clear();
    }

    public void Initialize()
    {
        gameObject.SetActive(false);
    }
    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Populate(INodeBuffable nodeBuffable)
    {
        gameObject.SetActive(true);
        Clear();

        if (nodeBuffable == null)
        {
            return;
        }

        foreach (var buff in nodeBuffable.GetBuffs().Gets())
        {
            if (buff.ShowInUi())
            {
                UIBuffInfo buffInfo = Instantiate(prBuffInfo);
                buffInfo.SetBuff(new UIBuffBuff(buff));
                Push(buffInfo.transform);
            }
        }

        // Buff rows come first; skill rows are appended after them, in the order GetEquipedSkills
        // returns them.
        IEquipable equip = nodeBuffable as IEquipable;
        if(equip == null)
        {
            return;
        }

        equip.GetEquipedSkills()
            .Where(skill => skill.GetBehaviourType().Is(SkillBehaviourType.TYPE.PASSIVE))
            .Where(skill => skill.GetBehaviourType().Is(SkillBehaviourType.TYPE.NOT_DISPLAYED) == false)
            .ForEach(skill =>
        {
            UIBuffInfo buffInfo = Instantiate(prBuffInfo);
            buffInfo.SetBuff(new UIBuffSkill(skill));
            Push(buffInfo.transform);

        });
    }
}
