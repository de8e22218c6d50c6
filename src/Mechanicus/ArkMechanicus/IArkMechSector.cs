/*
 * Ark sector contract: init, enable check, select, leave, and access to its window.
 */
using Mechanicus.ArkMechanicus.UI;
using UnityEngine;

namespace Mechanicus.ArkMechanicus
{
    public interface IArkMechSector
    {
        void Init();

        bool IsEnable();

        void Select();

        void Leave();

        GameObject GetGameObject();

        IArkMechWindow GetWindow();
    }
}
