/*
 * Adapts a Buff to the IUIBuff interface that UIBuffInfo reads. Name, description and icon calls
 * are forwarded to the buff, and its decrease behaviour and turn count fields are returned
 * directly.
 */
using Mechanicus.Dungeon.Data.Buffs;
using UnityEngine;

public class UIBuffBuff : IUIBuff
{
    private readonly Buff buff;

    public UIBuffBuff(Buff buff)
    {
        this.buff = buff;
    }

    string IUIBuff.GetName()
    {
        return buff.GetName();
    }

    string IUIBuff.GetDescription()
    {
        return buff.GetDescription();
    }

    Sprite IUIBuff.GetIcon()
    {
        return buff.GetIcon();
    }


    Buff.DECREASE_BEHAVIOUR IUIBuff.GetDecreaseBehaviour()
    {
        return buff.decreaseBehaviour;
    }

    int IUIBuff.GetNbTurn()
    {
        return buff.nbTurn;
    }
}
