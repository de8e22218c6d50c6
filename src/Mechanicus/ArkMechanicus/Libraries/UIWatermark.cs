/*
 * Releasing F7 flips each direct child's own active flag separately, so children that differed
 * keep differing, each one inverted.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.Libraries
{
    public class UIWatermark : MonoBehaviour
    {
        void Update()
        {
            if (Input.GetKeyUp(KeyCode.F7))
            {
                foreach (Transform t in transform)
                {
                    t.gameObject.SetActive(!t.gameObject.activeSelf);
                }
            }
        }
    }
}
