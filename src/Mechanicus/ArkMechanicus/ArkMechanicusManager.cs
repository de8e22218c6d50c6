/*
 * Runs the Ark hub scene. Start locks the UI and loads the Config and ArkUI scenes additively when
 * they are missing. It then initialises every sector under this object, shows the mission sector,
 * registers console commands, and starts ambience and a timed rotation of hub music. A static
 * instance lets GetSector reach sectors from anywhere, and UIArkMechanicus.OnChangeScene switches
 * which sector is shown. OnDestroy undoes the commands and audio that Start set up.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using ZenveVik.Log;
using ZenveVik.Utils.Fmod;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Config;
using Mechanicus.Config.Log;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

namespace Mechanicus.ArkMechanicus
{
    
    public class ArkMechanicusManager : MonoBehaviour
    {
        private static ArkMechanicusManager instance;
        /// <summary>
        /// Starts at -1 and rises on every Start, so the first hub entry counts as 0; being static,
        /// it survives scene loads and shifts the first track on each visit.
        /// </summary>
        private static int metaEnterCounter = -1;
        /// <summary>
        /// Reset on each entry and raised after each track starts, which steps the rotation in
        /// PlayMusicHub.
        /// </summary>
        private static int musicOffset;
        private bool isTesting;

        private IEnumerator Start()
        {
            UIArkMechanicus.IsLocked = true;
            instance = this;
            metaEnterCounter++;
            musicOffset = 0;
            
            InitTesting();
            Log.Initialize(new Mechanicus.Config.Log.LogConfig());
            
            if (!SceneManager.GetSceneByName("Config").isLoaded)
                SceneManager.LoadScene("Config", LoadSceneMode.Additive);

            // Waits one frame so the additively loaded Config scene is in place before the test
            // hook and the ArkUI load run.
            yield return 0f;

            if (isTesting)
                GetComponent<ArkMechanicusTest>().Test();

            if (!SceneManager.GetSceneByName("ArkUI").isLoaded)
                switch (SystemInfo.deviceName) {
                    case "DEV-WORKSTATION-01":
                        SceneManager.LoadScene("ArkUI", LoadSceneMode.Additive);
                        break;

                    default:
                        SceneManager.LoadScene("ArkUI", LoadSceneMode.Additive);
                        break;
                }

            UIArkMechanicus.IsLocked = false;
            
            // Passing true includes inactive sectors; each one is briefly activated so Init runs
            // on an active object, then hidden again.
            var sectors = GetComponentsInChildren<IArkMechSector>(true);
            foreach (var sector in sectors)
            {
                sector.GetGameObject().SetActive(true);
                sector.Init();
                sector.GetGameObject().SetActive(false);
            }

            GetSector<ArkMechSectorMission>().GetGameObject().SetActive(true);


            Console.AddCommand("ReportSave", DebugSave);
            Console.AddCommand("DefaultInfo", GameConfig.ReportDefaultInfo);
            Console.AddCommand("SaveDataBase", SaveDataBaseObject.GetLogDataBase);
            
            yield return 0;
            AssetLibrary.Get<ArkSoundLibrary>().ambGeneral.Start(1);
            yield return StartCoroutine(PlayMusic());
        }

        private void OnEnable()
        {
            UIArkMechanicus.OnChangeScene += OnChangeScene;
        }

        private void OnDisable()
        {
            UIArkMechanicus.OnChangeScene -= OnChangeScene;
        }

        private void OnDestroy()
        {
            Console.RemoveCommand("ReportSave");
            Console.RemoveCommand("DefaultInfo");
            Console.RemoveCommand("SaveDataBase");
            
            AssetLibrary.Get<ArkSoundLibrary>().ambGeneral.Stop(4);
            FmodConfig.StopMusic(3);
        }

        /// <summary>
        /// Does nothing when no save is loaded; otherwise it writes a REPORT save with -1000 as the
        /// last argument, and the console always gets an empty string.
        /// </summary>
        private string DebugSave()
        {
            var customData = SaveManager.Get();
            if (customData == null) return string.Empty;
            SaveManager.Save(SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.REPORT, -1000);
            return string.Empty;
        }

        private void InitTesting()
        {
            Debug.Log("InitTesting " + AssetLibrary.Get<ConfigLibrary>());
            // A present ConfigLibrary means a normal launch; only its absence turns on test mode.
            if (AssetLibrary.Get<ConfigLibrary>() != null)
                return;

            isTesting = true;
        }

        public static T GetSector<T>() where T : IArkMechSector
        {
            // Relies on Start having set instance; inactive children are searched too, and the
            // first match is returned.
            return instance.GetComponentInChildren<T>(true);
        }

        private IEnumerator PlayMusic()
        {
            yield return new WaitForSeconds(Random.Range(2f, 40));
            PlayMusicHub();
            GetComponent<AudioSource>().Play();
        }

        private IEnumerator PlayNextMusic()
        {
            yield return new WaitForSeconds(Random.Range(35f, 60f));
            PlayMusicHub();
        }

        private void PlayMusicHub()
        {
            // The callback queues the next track and advances musicOffset, which PlayNextMusic
            // reads only after its 35 to 60 second wait.
            var cb = new System.Action(() => { StartCoroutine(PlayNextMusic()); musicOffset++; });
            // Four-step cycle: 0 and 2 pick musicHub, 1 picks musicHub2, 3 picks musicHub3. On the
            // second visit metaEnterCounter is 1, so musicHub2 plays first, then offset 1 gives 2
            // and musicHub.
            var i = (metaEnterCounter + musicOffset) % 4;

            if (i == 0 || i == 2)
                FmodConfig.StartMusic(AssetLibrary.Get<ArkSoundLibrary>().musicHub, cb);
            else if (i == 1)
                FmodConfig.StartMusic(AssetLibrary.Get<ArkSoundLibrary>().musicHub2, cb);
            else
                FmodConfig.StartMusic(AssetLibrary.Get<ArkSoundLibrary>().musicHub3, cb);
        }
        
        private void OnChangeScene(IArkMechWindow window)
        {
            // Without the true flag only active sectors are found; each enabled one gets Leave
            // before it is hidden.
            var sectors = GetComponentsInChildren<IArkMechSector>();
            foreach (var sector in sectors)
            {
                if (sector.IsEnable())
                {
                    sector.Leave();
                    sector.GetGameObject().SetActive(false);
                }
            }

            {
                var template = window.GetSector().GetGameObject();
                template.SetActive(true);
                template.GetComponentInChildren<Camera>(true).transform.localPosition = Vector3.zero;
                window.GetSector().Select();   
            }
        }

        private void OnApplicationQuit()
        {
            FmodConfig.StopMusic(0);
        }

        public static void AutosaveMeta(SaveState autoSaveState = null)
        {
            // Returns silently when autosave is disallowed or when either state is missing.
            if (!SaveManager.CanAutoSave()) return;
            
            var autosave = autoSaveState ?? SaveManager.GetAutosaveState();
            var current = SaveManager.Get();

            if (autosave == null || current == null) return;

            // Only the ark data is copied; the autosave is written back at its own index.
            autosave.dataArk = current.dataArk;
            SaveManager.Save(autosave, SaveState.SAVE_DATA.ARK_MECHANICUS, SaveState.Data.TYPE.AUTOSAVE, autosave.data.index);
        }
    }
}
