/*
 * UI contracts for the ark screens. IArkMechWindow has the same members as IArkMechSector except
 * that GetSector replaces GetWindow, so a sector and its window can each reach the other. The rest
 * cover a popup that raises OnComplete, views filled from entity or techpriest data, shop tab
 * selection, and skills metadata access.
 */
using Mechanicus.ArkMechanicus.Entities;
using System;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
    public interface IArkMechWindow
    {
        void Init();

        bool IsEnable();

        void Select();
        void Leave();

        GameObject GetGameObject();

        IArkMechSector GetSector();
    }
    
    public interface IPopup
    {
        event Action OnComplete;
        void Show();
    }

    public interface IUIArkMechEntityData
    {
        void Populate(EntityData data);
    }

    public interface IUIArkMechTabHandler
    {
        void InitWithDefaultTab(UIArkMechShopTab tab);

        void SelectTab(UIArkMechShopTab tab);
    }

    public interface IUIArkMechTechpriest
    {
        void Populate(TechpriestData techpriestData);
    }

    public interface IUISkillMetaContainer
    {
        UISkillsMeta GetSkillsMeta();
    }
}
