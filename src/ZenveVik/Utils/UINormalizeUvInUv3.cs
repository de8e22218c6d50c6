/*
 * A UI mesh effect that writes normalized corner coordinates into the uv2 channel of each vertex
 * and leaves all other vertex data as it was.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ZenveVik.Utils
{
    public class UINormalizeUvInUv3 : BaseMeshEffect
    {
        protected UINormalizeUvInUv3()
        {
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            float newX;
            float newY;

            UIVertex vert = new UIVertex();
            for (int i = 0; i < vh.currentVertCount; i++)
            {
                vh.PopulateUIVertex(ref vert, i);

                newX = 0.0f;
                // Index 0 and any index past 3 keep (0,0). For a four-vertex quad ordered
                // bottom-left, top-left, top-right, bottom-right, the corners become (0,0), (0,1),
                // (1,1) and (1,0).
                newY = 0.0f;
                //Modify the UV
                if (i == 1)
                {
                    newX = 0.0f;
                    newY = 1.0f;
                }
                else if (i == 2)
                {
                    newX = 1.0f;
                    newY = 1.0f;
                }
                else if (i == 3)
                {
                    newX = 1.0f;
                    newY = 0.0f;
                }

                vert.uv2 = new Vector2(newX, newY);

                // Apply the new vertex data
                vh.SetUIVertex(vert, i);
            }
        }
    }
}
