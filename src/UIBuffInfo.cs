/*
 * Fills one buff row from an IUIBuff. Name, description and icon are copied as given, and the
 * remaining-turn label and icon stay visible only for a positive turn count whose decrease
 * behaviour is not BASE_ATTACK.
 */
using I2.Loc;
using Mechanicus.Dungeon.Data.Buffs;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIBuffInfo : UIStateButton
{

    public Image icon;
    public TextMeshProUGUI buffName;
    public TextMeshProUGUI buffDescription;
    public TextMeshProUGUI remainingTurn;
    public Image remainingTurnIcon;

    private IUIBuff buff;

    public void SetBuff(IUIBuff buff)
    {
        this.buff = buff;

        buffName.text = buff.GetName();
        buffDescription.text = buff.GetDescription();
        icon.sprite = buff.GetIcon();

        // UIBuffSkill returns -1 turns, so passive skill rows always take the hiding branch.
        if (buff.GetDecreaseBehaviour() != Buff.DECREASE_BEHAVIOUR.BASE_ATTACK && buff.GetNbTurn() > 0)
        {
            remainingTurn.text = buff.GetNbTurn().ToString();
        }
        else
        {
            remainingTurn.gameObject.SetActive(false);
            remainingTurnIcon.gameObject.SetActive(false);
        }
    }
}
