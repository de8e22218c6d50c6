/*
 * Renders a single entity model apart from the scene for UI previews, with each previewer owning
 * its own camera output texture. Awake clones the camera's render texture and parks the object
 * high above the scene, at an x offset of 200 per live previewer. SetEntity swaps the spawned
 * model and places the camera, and GetRenderTexture hands the texture to whatever displays it.
 */
#region USING

using UnityEngine;
using Mechanicus.ArkMechanicus.Entities;


#endregion

namespace Mechanicus.ArkMechanicus
{
public class ArkMechEntityPreviewer : MonoBehaviour
{
	#region VARIABLES
	public Camera previewCamera;

    private GameObject model;
    private EntityData currentEntityData;

    private Vector3 baseCameraPosition;

    /// <summary>
    /// Counts live previewers; Awake uses it for spacing and OnDestroy decrements it.
    /// </summary>
    private static int previewObjectNumber;
    #endregion

    #region MONOBEHAVIOUR

    private void Awake()
    {
        // Each previewer draws into its own copy, so two previewers built from one asset don't
        // overwrite each other; OnDestroy releases the copy.
        RenderTexture newTexture = new RenderTexture(previewCamera.targetTexture);
        previewCamera.targetTexture = newTexture;
        transform.position = new Vector3(previewObjectNumber * 200, 2000, 0);
        previewObjectNumber++;
        baseCameraPosition = previewCamera.transform.localPosition;
    }

    private void OnDestroy()
    {
        previewObjectNumber--;
        Destroy(previewCamera.targetTexture);
    }

    #endregion

    #region METHODS

    public void SetEntity(EntityData entity)
    {
        // Reference equality: passing the same entity again keeps the current model.
        if(entity == currentEntityData)
        {
            return;
        }
        
        currentEntityData = entity;

        if(model != null)
        {
            Destroy(model.gameObject);
        }

        model = entity.SpawnGameObject();
        model.transform.SetParent(transform);
        model.transform.localPosition = Vector3.zero;

        if(entity is KastelanRobotData)
        {
            // Kastelan robots get the camera at twice its base offset and the model moved half a
            // unit along -x and -z.
            previewCamera.transform.localPosition = baseCameraPosition*2;
            model.transform.localPosition -= (Vector3.right / 2) + (Vector3.forward /2);
        }
        else
        {
            previewCamera.transform.localPosition = baseCameraPosition;
        }

        var lookPos = previewCamera.transform.position;
        var pos = transform.position;
        lookPos.y = 0;
        pos.y = 0;
        var lookDirection = (lookPos - pos).normalized;
        var rotation = Quaternion.LookRotation(lookDirection);
    }

    public RenderTexture GetRenderTexture()
    {
        return previewCamera.targetTexture;
    }
    #endregion

}
}
