/*
 * Publishes this object's position every frame, in edit mode as well, as the global shader vector
 * _TargetPos.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CleanArea : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        Shader.SetGlobalVector("_TargetPos", transform.position);
    }
}
