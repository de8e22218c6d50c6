/*
 * Runs the customization area of the ark hub: its ambience, the tutorial popup and the 3D model of
 * the tech-priest being customized. Init must run before Select or OnDisable because it creates
 * the ambience instance. Select reads the tech-priest index from the customization window and
 * starts Spawn, which waits for the model to be built, places it in the slot and triggers its hub
 * animation. LevelUp plays a prayer, a sound and a VFX on that model, and Leave hides it.
 */
#region USING

using System.Collections;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Saves;

using Sirenix.OdinInspector;
using UnityEngine;
using ZenveVik.Utils.Fmod;
using ZenveVik.AssetLibrary;

using DG.Tweening;

#endregion

namespace Mechanicus.ArkMechanicus
{
public class ArkMechSectorCustomization : MonoBehaviour, IArkMechSector
{
    #region VARIABLES

    [SerializeField] private VFX prefabVfxLevelUp;
    public GameObject techpriestSlot;
    /// <summary>
    /// Null until the first Spawn completes; LevelUp and Spawn use it without a check.
    /// </summary>
    private CustomizationTechpriestModel model;

    //Sounds
    [SerializeField, DrawWithUnity, FMODUnity.EventRef] private string fmodAmbianceEvent;
    private FmodEventInstance ambiance;
    #endregion

    #region UNITY
    private void OnDisable() => ambiance.Stop(2f);
    #endregion

    void IArkMechSector.Init()
    {
        ambiance = new FmodEventInstance(fmodAmbianceEvent);
    }

    bool IArkMechSector.IsEnable()
    {
        return GetGameObject().activeInHierarchy;
    }

    void IArkMechSector.Select()
    {
        UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<Mechanicus.Data.Libraries.StoryLibrary>().tutoHubCustomization.messages, SaveManager.Get().dataArk.story.tutoHubCustomization);

        ambiance.Start(1f);
        UIArkMechWindowCustomization mechanicusWindowCustomization = GetWindow() as UIArkMechWindowCustomization;
        // Stops here if the registered window is not the customization window, so only the
        // tutorial and ambience run.
        if (mechanicusWindowCustomization == null) return;

        // Hides the previous tech-priest before the new one spawns.
        if (model != null) model.gameObject.SetActive(false);
        TechpriestData techpriestData = SaveManager.Get().dataArk.team.techpriestsData[mechanicusWindowCustomization.techpriestIndex];

        StartCoroutine(Spawn(techpriestData, techpriestSlot.transform));
    }

    private IEnumerator Spawn(TechpriestData techpriestData, Transform techpriestSlot)
    {
        // Waits for the spawn coroutine to finish so GetModel returns the new model.
        yield return StartCoroutine(techpriestData.SpawnTechpriest(techpriestSlot));

        model = techpriestData.GetModel();

        model.transform.localScale = Vector3.one;
        model.transform.localPosition = Vector3.zero;

        model.transform.localEulerAngles = new Vector3(0f, 90f, 0);

        // Waits one frame before the animation trigger is set.
        yield return 0;

        model.Animator.SetTrigger("HUB");

    }

    public IEnumerator LevelUp()
    {
        model.Animator.SetTrigger("HUB_Praying");
        model.gameObject.SafePlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/TECHPRIEST_1_a_6/M_Anim_TP_HUB_Discipline_Validation_Skill");
        // The VFX appears one second after the prayer animation starts.
        yield return new WaitForSeconds(1f);
        VFXManager.Play(VFXManager.Get<VFX>(prefabVfxLevelUp), model.transform.position, Vector3.up);
    }

    void IArkMechSector.Leave()
    {
        if(model != null) model.gameObject.SetActive(false);
    }

    public GameObject GetGameObject()
    {
        return gameObject;
    }

    public IArkMechWindow GetWindow()
    {
        return UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
    }
}
}
