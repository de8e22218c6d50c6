/*
 * Drives the mission table area of the ark hub: ambience and map loop sounds, the mission hologram
 * and deployment displays found among its children, and the launch into a dungeon. Init creates
 * both sound instances and must run before Select, the display methods or OnDisable use them. The
 * Display and Hide pairs forward to child HUD components and start or stop the map loop. Launch
 * starts a coroutine that tweens the camera container and, two seconds in, stops the general ark
 * ambience and loads the dungeon state.
 */
#region USING

using System.Collections.Generic;
using System.Collections;

using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Saves;

using Sirenix.OdinInspector;
using UnityEngine;
using ZenveVik.Utils.Fmod;
using ZenveVik.AssetLibrary;

using DG.Tweening;
using Mechanicus.Config;

#endregion

namespace Mechanicus.ArkMechanicus
{
public class ArkMechSectorMission : MonoBehaviour, IArkMechSector
{
    #region VARIABLES
    [SerializeField] private GameObject goCameraContainer;
    [SerializeField] private GameObject goHologram;

    //Sounds
    [SerializeField, DrawWithUnity, FMODUnity.EventRef] private string fmodAmbianceEvent;
    private FmodEventInstance ambiance;

    [SerializeField, DrawWithUnity, FMODUnity.EventRef] private string mapLoop;
    private FmodEventInstance mapLoopInstance;


    [SerializeField, DrawWithUnity, FMODUnity.EventRef] private string mapOpen;
    [SerializeField, DrawWithUnity, FMODUnity.EventRef] private string mapClose;
    #endregion

    #region UNITY

    private void OnDisable()
    {
        ambiance.Stop(2f);
        mapLoopInstance.Stop(1f);
    }
    #endregion

    void IArkMechSector.Init()
    {
        ambiance = new FmodEventInstance(fmodAmbianceEvent);
        mapLoopInstance = new FmodEventInstance(mapLoop);

    }

    bool IArkMechSector.IsEnable()
    {
        return GetGameObject().activeInHierarchy;
    }

    void IArkMechSector.Select()
    {
        ambiance.Start(1f);
    }

    /// <summary>
    /// Nothing to undo here; the ambience and map loop are stopped in OnDisable or HideMissionList.
    /// </summary>
    void IArkMechSector.Leave()
    {
    }

    public GameObject GetGameObject()
    {
        return gameObject;
    }

    public IArkMechWindow GetWindow()
    {
        return UIArkMechanicus.GetWindow<UIArkMechWindowMission>();
    }

    public void DisplayMissionList(MissionData missionData)
    {
        // GetComponentInChildren only searches active objects, so the hologram must sit under an
        // active child.
        GetComponentInChildren<HUDArkMechMissionHologram>().Show(missionData);

        gameObject.SafePlayOneShotAttached(mapOpen);
        mapLoopInstance.Start(2f);
    }

    public void HideMissionList()
    {
        GetComponentInChildren<HUDArkMechMissionHologram>().Hide();
        gameObject.SafePlayOneShotAttached(mapClose);
        mapLoopInstance.Stop(1f);
    }

    public void DisplayMissionDeployment(MissionData missionData)
    {
        GetComponentInChildren<HUDArkMechMissionArvusLighter>().Show(missionData);
    }

    public void HideMissionDeployment(bool instant = false)
    {
        GetComponentInChildren<HUDArkMechMissionArvusLighter>().Hide(instant);
    }

    public void Launch()
    {
        StartCoroutine(LaunchDelayed());
    }

	private IEnumerator LaunchDelayed()
	{
        gameObject.SafePlayOneShotAttached("event:/SFX/M_Sfx_zoom_HUB_apres_validation_MISSION");
        GetComponentInChildren<HUDArkMechMissionHologram>().ShowHologram();
        // The camera tweens last 5 to 6 seconds while loading starts after 2, so the load begins
        // mid-movement.
        goHologram.transform.DOScale(0,0.25f).SetEase(Ease.InOutExpo);
        goCameraContainer.transform.DOLocalMoveY(-0.4f,5f);
        goCameraContainer.transform.DOLocalMoveX(3.3f,6f);
        goCameraContainer.transform.DOLocalMoveZ(-0.7f,6f);
        
        yield return new WaitForSeconds(2f);
        AssetLibrary.Get<ArkSoundLibrary>().ambGeneral.Stop(4f);
        UILoading.Instance.GoTo(GameStateConfig.dungeon);
	}
}
}
