/*
 * Drives a cone decal renderer at runtime, changing color and cone angle through the projection's
 * property slots and size through the object's scale. Awake finds the slot named ConeAngle; if no
 * slot matches, the index stays 0. SetColor always writes slot 0.
 */
using UnityEngine;
using LlockhamIndustries.Decals;

namespace ZenveVik.Utils.Decals
{
    public class UnlitConeObject : MonoBehaviour
    {
        [SerializeField]
        private ProjectionRenderer projection;

        private int coneAnglePropertyIndex;

        private void Awake
            (
            )
        {
            for (int i = 0; i < projection.Properties.Length; i++)
            {
                if (projection.Properties[i].name == "ConeAngle")
                {
                    coneAnglePropertyIndex = i;
                    return;
                }
            }
        }

        public void SetColor
            (
                Color color
            )
        {
            projection.SetColor(0,color);
            projection.UpdateProperties();
        }

        public void SetHeight(float height)
        {
            transform.localScale = new Vector3(transform.localScale.x, height, transform.localScale.z);
        }

        public void SetLength(float length)
        {
            // Length scales x and z equally so the footprint stays uniform, while height scales y
            // separately.
            transform.localScale = new Vector3(length, transform.localScale.y, length);
        }

        public void SetAngle(float angle)
        {
            projection.SetFloat(coneAnglePropertyIndex, angle);
            projection.UpdateProperties();
        }
    }
}
