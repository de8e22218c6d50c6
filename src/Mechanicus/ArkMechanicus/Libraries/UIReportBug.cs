/*
 * Runs the in-game bug report panel. Open pauses input and time and captures a screenshot.
 * SendReport uploads the message with the screenshot, log files and a profile folder. Close
 * restores input and time scale. The typed text survives between openings through previousText,
 * which SendReport sets and the next Open consumes.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Inputs;
using ZenveVik.Log;
using ZenveVik.Platform;
using Mechanicus.Saves;
using TMPro;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.Libraries
{
    public class UIReportBug : MonoBehaviour
    {
        [SerializeField]
        private GameObject container;
        [SerializeField]
        private TMP_InputField txtMessage;
        [SerializeField]
        private GameObject containerInProgress;
        [SerializeField]
        private GameObject containerSuccess;
        [SerializeField]
        private GameObject containerFail;
        private string previousText;
        private bool isOpened;
        
        private void Awake()
        {
            container.SetActive(false);
            containerInProgress.SetActive(false);
            containerSuccess.SetActive(false);
            containerFail.SetActive(false);
        }

        public void Open()
        {
            StartCoroutine(CrtOpen());
        }

        /// <summary>
        /// Input is disabled and every container is hidden before the capture, so the screenshot is
        /// taken with the panel off. The panel appears and time is frozen only after the capture
        /// coroutine finishes.
        /// </summary>
        private IEnumerator CrtOpen()
        {
            isOpened = true;

            if (InputManager.isEnabled)
            {
                InputManager.SetProviderActive(false);
            }
            container.SetActive(false);
            containerInProgress.SetActive(false);
            containerSuccess.SetActive(false);
            containerFail.SetActive(false);
            txtMessage.text = "1) What happened?\n\n\n2) How can we reproduce it?\n\n";
            // Text kept from the last SendReport replaces the template once and is then cleared,
            // so a later opening with no send in between starts from the template.
            if (!string.IsNullOrEmpty(previousText))
            {
                txtMessage.text = previousText;
                previousText = null;
            }
            yield return StartCoroutine(Report.CaptureScreenshot(Application.persistentDataPath,
                "ReportScreenshot.png"));
            
            container.SetActive(true);
            Time.timeScale = 0;
        }

        public void SendReport()
        {
            // Saved before sending so the next Open shows the same text again, whether the upload
            // succeeds or fails.
            previousText = txtMessage.text;
            containerInProgress.SetActive(true);
            StartCoroutine(CrtSendReport());
        }

        /// <summary>
        /// Undoes Open by turning the input provider back on and setting time scale back to 1. It
        /// also deletes the profile folder for -1000 recursively.
        /// </summary>
        public void Close()
        {
            isOpened = false;
            if (InputManager.isEnabled)
            {
                InputManager.SetProviderActive(true);
            }

            if (System.IO.Directory.Exists(SaveUtils.GetProfilePath(-1000)))
            {
                System.IO.Directory.Delete(SaveUtils.GetProfilePath(-1000), true);
            }
            containerInProgress.SetActive(false);
            container.SetActive(false);
            containerSuccess.SetActive(false);
            containerFail.SetActive(false);
            Time.timeScale = 1;
        }

        /// <summary>
        /// Attachments are added in this order: the screenshot file, then every file
        /// Console.LogToFiles returns, then the profile folder for -1000 if it exists at that
        /// point. The outcome arrives through OnSucceeded or OnFailed.
        /// </summary>
        private IEnumerator CrtSendReport()
        {
            if (System.IO.Directory.Exists(SaveUtils.GetProfilePath(-1000)))
            {
                System.IO.Directory.Delete(SaveUtils.GetProfilePath(-1000), true);
            }

            List<string> items = new List<string>();
            items.Add(Application.persistentDataPath + Report.DirectorySeparator + "ReportScreenshot.png");
            foreach (string logFile in Console.LogToFiles())
            {
                items.Add(logFile);
            }
            if (System.IO.Directory.Exists(SaveUtils.GetProfilePath(-1000)))
            {
                items.Add(SaveUtils.GetProfilePath(-1000));
            }
            yield return StartCoroutine(Report.Send("Warhammer 40k - Mechanicus", "1.1.3", Platform.Get().GetUserName(), txtMessage.text, items, OnSucceeded, OnFailed));
        }

        private void OnSucceeded()
        {
            containerSuccess.SetActive(true);
        }

        private void OnFailed()
        {
            containerFail.SetActive(true);
        }
    }
}
