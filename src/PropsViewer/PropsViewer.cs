/*
 * Lets a user browse prop prefabs by category and variant, spawning the selected one under this
 * object and moving the rendering cameras until its meshes fit their view. propsIndex (0 to 8)
 * picks both the prefab list and its label, variantsIndex picks the prefab in that list, and each
 * change goes through Refresh, which rewrites both labels and then rebuilds the shown prop. Export
 * hides goToggler and runs through every prop of categories 0 to 7, adding a CSV row and waiting
 * on a screenshot for each before saving the CSV.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

namespace PropsViewer
{
public class PropsViewer : MonoBehaviour
{
	[AssetList(AutoPopulate = true, Path = "/Content/Prefabs/TechpriestModels")]
	public List<GameObject> techpriestPrefabs;

	[AssetList(AutoPopulate = true, Path = "/Content/Prefabs/Static/PR_00_Generic")]
	public List<GameObject> genericPrefabs;

	[AssetList(AutoPopulate = true, Path = "/Content/Prefabs/Entities/Interactive", CustomFilterMethod = "ExcludeUI")]
	public List<GameObject> interactivePrefabs;

	[AssetList(AutoPopulate = true, Path = "/Content/Prefabs/Static/PR_01_Ekropis")]
	public List<GameObject> ekropisPrefabs;

	[AssetList(AutoPopulate = true, Path = "/Content/Prefabs/Static/PR_02_Agrolekh")]
	public List<GameObject> agrolekhPrefabs;

	[AssetList(AutoPopulate = true, Path = "/Content/Prefabs/Static/PR_03_Ubjao")]
	public List<GameObject> ubjaoPrefabs;

	[AssetList(AutoPopulate = true, Path = "/Content/Prefabs/Static/PR_04_Mhelob")]
	public List<GameObject> mhelobPrefabs;

	[AssetList(AutoPopulate = true, Path = "/Content/Prefabs/Static/PR_05_Neftusk")]
	public List<GameObject> neftuskPrefabs;

	[AssetList(AutoPopulate = true, Path = "/Content/Prefabs/Static/PR_06_Szaregon")]
	public List<GameObject> szaregonPrefabs;

	public GameObject containerGround;
	public GameObject renderingCamerasContainer;
	public List<Camera> renderingCameras;
	public GameObject goToggler;

	private bool debugMod;
	private int propsIndex;
	public Text labelProps;

	private int variantsIndex;
	public Text labelVariants;

	public InputField inputFieldZoom;
	public Slider sliderZoom;

	public InputField inputFieldCameraHeight;
	public Slider sliderCameraHeight;

	/// <summary>
	/// Seconds left before an arrow key is read again; holding an arrow steps about once every 0.25
	/// s.
	/// </summary>
	private float waitForKeyPress;

	void Start()
	{
		Shader.SetGlobalFloat("ToggleFaded", 0f);

		InitDirectories();
	}

	private void Update()
	{
		waitForKeyPress -= Time.deltaTime;

		if (waitForKeyPress > 0f)
			return;
	
		if (Input.GetKey(KeyCode.RightArrow))
		{
			waitForKeyPress = 0.25f;
			OnClickBtnVariantsNext();			
		}

		if (Input.GetKey(KeyCode.LeftArrow))
		{
			waitForKeyPress = 0.25f;
			OnClickBtnVariantsPrev();			
		}
	}

	private PropsCsvReadWrite csvWriter;
	
	public void AutoPlay()
	{
		StartCoroutine(AutoPlayWithScreenshot());
	}
	
	private IEnumerator AutoPlayWithScreenshot()
	{
		csvWriter = new PropsCsvReadWrite();
		
		variantsIndex = Mathf.Max(0, variantsIndex-1);
		
		Refresh();
		
		var ropsMaxCategories = 8;
		
		for (var propsCategoryIndex   = 0; propsCategoryIndex < ropsMaxCategories; propsCategoryIndex++)
		{
			propsIndex = propsCategoryIndex;
			
			// Read after propsIndex is set, since GetProps picks its list from propsIndex.
			var propsInCategory = GetProps().Count;
			
			for (var propsInVarianceIndex   = 0; propsInVarianceIndex < propsInCategory; propsInVarianceIndex++)
			{
				variantsIndex = propsInVarianceIndex;
				Refresh();
				
				csvWriter.AddRow(GetProps()[variantsIndex].name, GetPropsCategory());
				
				
				// Waits on the screenshot before the next Refresh destroys this prop and spawns
				// the next.
				yield return GetComponent<ScreenshotRenderer>().TakeScreenShotCo(GetProps()[variantsIndex].name, GetPropsCategory());		
			}		
			
		}
		
		// Leaves propsIndex at 8 and variantsIndex at 0 without a Refresh, so the last exported
		// prop stays shown.
		propsIndex = Mathf.Min(ropsMaxCategories, propsIndex+1);
		variantsIndex = 0;
		csvWriter.Save();
		
	}

	private static bool ExcludeUI(GameObject go)
	{
		return !go.name.Contains("_UI");
	}

	private void InitDirectories()
	{
		propsIndex = 0;

		Refresh();
	}

	private void Refresh()
	{
		ShowPropsDir();
		ShowVariantsDir();

		PopItem();
	}

	private void ShowPropsDir()
	{
		labelProps.text = GetPropsCategory();
	}

	private void ShowVariantsDir()
	{
		// Shows the name with a one-based position, for example index 2 of 12 as Name (3 / 12);
		// empty when the index is past the list.
		labelVariants.text = GetProps().Count > 0 && GetProps().Count > variantsIndex
			? GetProps()[variantsIndex].name + " (" + (variantsIndex + 1) + " / " + GetProps().Count + ")"
			: string.Empty;
	}

	/// <summary>
	/// True only when every vertex of every child mesh lies on the inner side of all the camera's
	/// frustum planes; one vertex outside returns false.
	/// </summary>
	bool IsInFrustum(Camera cam, GameObject go)
	{
		//calculate camera planes
		var planes = GeometryUtility.CalculateFrustumPlanes(cam);
		foreach (var plane in planes)
		{
			foreach (var meshFilter in go.GetComponentsInChildren<MeshFilter>())
			{
				foreach (var vertexPos in meshFilter.mesh.vertices)
				{
					// Vertices are moved to world space with the mesh's own transform, so child
					// offsets, rotations and scales are applied.
					if (plane.GetDistanceToPoint(meshFilter.transform.TransformPoint(vertexPos)) < 0)
						return false;
				}
			}
		}
		return true;
	}


	private void PopItem()
	{
		if (GetProps().Count <= variantsIndex)
			return;

		foreach (Transform t in transform)
			Destroy(t.gameObject);
		
		foreach (var cam in renderingCameras)
		{
			cam.transform.localPosition = new Vector3(0f, 0f, -15f);
		}

		var go = Instantiate(GetProps()[variantsIndex], transform);
		go.transform.localPosition = Vector3.zero;



		//snap env to ground
		var center = Vector3.zero;
		// Averages collider bounds centres pairwise as it goes, so later colliders weigh more:
		// centres A, B, C give 0.25A + 0.25B + 0.5C. A result of exactly zero counts as no
		// colliders.
		foreach (var c in go.GetComponentsInChildren<MeshCollider>())
		{
			center = center == Vector3.zero ? c.bounds.center : 0.5f * (center + c.bounds.center);
		}
		if (center != Vector3.zero)
		{
			go.transform.localPosition =
				go.transform.position - center;
			// Clamps y to at most 0, so the prop can be lowered but never raised.
			go.transform.localPosition = new Vector3(go.transform.localPosition.x,
				Mathf.Min(0f, go.transform.localPosition.y), go.transform.localPosition.z);
		}

		go.transform.localScale = Vector3.one;
		go.transform.localEulerAngles = Vector3.zero;

		foreach (var cam in renderingCameras)
		{
			cam.transform.localPosition = new Vector3(0f, 0f, -15f);
		}

		var cam0 = renderingCameras[0];
		var currentIter = 0;
		// Pulls cam0 back one unit per step until the whole prop is in view, for at most 1000
		// steps (z -15 down to -1015).
		while (!IsInFrustum(cam0, go) && currentIter < 1000)
		{
			currentIter++;
			cam0.transform.localPosition = new Vector3(0f, 0f, cam0.transform.localPosition.z - 1f);
		}

		// Sets cam0 5 units further back, then scans heights i = 0..19, trying x = -20..19 at +i
		// and at -i; the first height that fits is kept in fixY, else fixY stays 0.
		var z = cam0.transform.localPosition.z - 5f;
		var fixY = 0f;
		for (var i = 0; i < 20; i++)
		{
			for (var x = -20; x < 20; x++)
			{
				cam0.transform.localPosition = new Vector3(x, i, z);
				if (IsInFrustum(cam0, go))
				{
					fixY = i;
					break;
				}
			
				cam0.transform.localPosition = new Vector3(x, -i, z);
				if (IsInFrustum(cam0, go))
				{
					fixY = i;
					break;
				}
			}
			
			if (IsInFrustum(cam0, go))
				break;
		}

		// Each camera is then tried at height fixY with x = 0, 0, -1, 1, -2, 2 up to 19, stopping
		// at the first fit, and is centred at x 0 if none fits.
		foreach (var cam in renderingCameras)
		{
			for (var k = 0; k < 20; k++)
			{
				cam.transform.localPosition = new Vector3(-k, fixY, z);
				if (IsInFrustum(cam, go))
					break;
			
				cam.transform.localPosition = new Vector3(k, fixY, z);
				if (IsInFrustum(cam, go))
					break;
			}
			if (!IsInFrustum(cam, go))
				cam.transform.localPosition = new Vector3(0f, fixY, z);
		}
		
				
	}

	public void OnClickBtnPropsPrev()
	{
		propsIndex = Mathf.Max(0, propsIndex-1);
		variantsIndex = 0;
		Refresh();
	}

	public void OnClickBtnPropsNext()
	{
		// 8 is the last case in GetProps, so the category stays in 0..8; a new category starts at
		// its first variant.
		propsIndex = Mathf.Min(8, propsIndex+1);
		variantsIndex = 0;
		Refresh();
	}

	public void OnClickBtnVariantsPrev()
	{
		variantsIndex = Mathf.Max(0, variantsIndex-1);
		Refresh();
	}

	public void OnClickBtnVariantsNext()
	{
		// On an empty category this is clamped to 0, so PopItem returns early, since Count (0) <= 0
		// is true.
		variantsIndex = Mathf.Max(0, Mathf.Min(GetProps().Count-1, variantsIndex+1));
		Refresh();
	}

	public void OnClickBtnVariantsPrev10()
	{
		variantsIndex = Mathf.Max(0, variantsIndex-10);
		Refresh();
	}

	public void OnClickBtnVariantsNext10()
	{
		// Clamped to the last prop: with 12 props at index 5, +10 gives Min(11, 15) = 11.
		variantsIndex = Mathf.Max(0, Mathf.Min(GetProps().Count-1, variantsIndex+10));
		Refresh();
	}

	public void OnClickBtnVariantsPrev100()
	{
		variantsIndex = Mathf.Max(0, variantsIndex-100);
		Refresh();
	}

	public void OnClickBtnVariantsNext100()
	{
		variantsIndex = Mathf.Max(0, Mathf.Min(GetProps().Count-1, variantsIndex+100));
		Refresh();
	}

	// Helpers

	private List<GameObject> GetProps()
	{
		// 0 and any index outside 1..8 fall through to the generic list.
		switch (propsIndex)
		{
			case 1:
				return ekropisPrefabs;
			case 2:
				return agrolekhPrefabs;
			case 3:
				return ubjaoPrefabs;
			case 4:
				return mhelobPrefabs;
			case 5:
				return neftuskPrefabs;
			case 6:
				return szaregonPrefabs;
			case 7:
				return interactivePrefabs;
			case 8:
				return techpriestPrefabs;
		}

		return genericPrefabs;
	}

	private string GetPropsCategory()
	{
		switch (propsIndex)
		{
			case 1:
				return "Ekropis";
			case 2:
				return "Agrolekh";
			case 3:
				return "Ubjao";
			case 4:
				return "Mhelob";
			case 5:
				return "Neftusk";
			case 6:
				return "Szaregon";
			case 7:
				return "Interactive";
			case 8:
				return "Techpriests";
		}

		return "Generic";
	}

	public void OnClickBtnDebug()
	{
	}

	public void OnClickBtnRendering()
	{
		renderingCamerasContainer.SetActive(!renderingCamerasContainer.activeSelf);
	}

	public void OnEndEditZoom(string arg0)
	{
		if (arg0 == string.Empty)
			return;

		// Empty text is ignored; int.Parse throws on text that is not a whole number.
		SetZoom(int.Parse(arg0));
	}

	public void OnValueChangeZoom()
	{
		SetZoom((int)sliderZoom.value);
	}

	public void SetZoom(int value)
	{
		foreach (var cam in renderingCameras)
		{
			// The negated absolute value keeps the cameras on the negative z side: 15 and -15 both
			// give z = -15.
			cam.transform.localPosition = new Vector3(0f, 0f, Mathf.Abs(value) * -1f);
		}
	}

	public void OnEndEditCameraHeight(string arg0)
	{
		if (arg0 == string.Empty)
			return;

		SetCameraHeight(int.Parse(arg0));
	}

	public void OnValueChangeCameraHeight()
	{
		Debug.Log(sliderCameraHeight.value);

		SetCameraHeight((int)sliderCameraHeight.value);
	}

	public void SetCameraHeight(int value)
	{
		// Looks up the object named CameraContainer on each call and moves that object vertically,
		// leaving the cameras' local positions as they are.
		var cameraHolder = GameObject.Find("CameraContainer");
		cameraHolder.transform.localPosition = new Vector3(0f, (int) value, 0f);
	}

	public void OnClickBtnToggleGround()
	{
		containerGround.SetActive(!containerGround.activeSelf);
	}

	public void OnClickBtnExport()
	{
		goToggler.SetActive(false);
		
		AutoPlay();
	}
}
}
