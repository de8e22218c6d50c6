/*
 * Flies the object in along z: it starts at -15000, eases to -30 in 0.75 s and then drifts to -20
 * over 5 s.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.ArkShip
{
    public class ArkMechShipFlight : MonoBehaviour
    {
        IEnumerator Start()
        {
            transform.position = new Vector3(0, 0, -15000);
            yield return transform.DOMoveZ(-30, .75f).SetEase(Ease.OutSine).WaitForCompletion();
            yield return transform.DOMoveZ(-20, 5).SetEase(Ease.OutSine).WaitForCompletion();
        }
    }
}
