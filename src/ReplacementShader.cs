/*
 * While enabled, including in edit mode, makes this object's camera render with replacementShader,
 * matched by RenderType tag. Disabling restores normal rendering.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ReplacementShader : MonoBehaviour
{

    public Shader replacementShader;

    public ReplacementShader()
    {
    }

    private void OnEnable()
    {
        // With no shader set, the camera keeps rendering normally.
        if (replacementShader != null)
        {
            GetComponent<Camera>().SetReplacementShader(replacementShader, "RenderType");
        }
    }

    void OnDisable()
    {
        GetComponent<Camera>().ResetReplacementShader();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
