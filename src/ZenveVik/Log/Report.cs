/*
 * Builds and uploads bug reports. Send creates a timestamped folder under
 * persistentDataPath/Reports, copies the given files and directories into it, and zips that folder
 * into Reports/report.zip. It then POSTs the zip with device details, the message, the reporter
 * and the active scene name as a form. Send is a coroutine, so it runs under StartCoroutine, and
 * it reports its outcome only through the optional callbacks. The screenshot coroutines write PNGs
 * at the end of a frame. Zip and Unzip wrap the Ionic zip library and return false instead of
 * throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using Ionic.Zip;

namespace ZenveVik.Log
{
    public class Report
    {
        /// <summary>
        /// The platform's separator as a string, used to build every path in this class.
        /// </summary>
        public static string DirectorySeparator = Path.DirectorySeparatorChar.ToString();


        static string GetReportFolder()
        {
            return Application.persistentDataPath + DirectorySeparator + "Reports";
        }


        // Create a directory Reports 
        static void CreateReportsContainerFolder()
        {
            if (!Directory.Exists(GetReportFolder()))
            {
                Directory.CreateDirectory(GetReportFolder());
            }
        }


        // Create a reports/data 
        static string CreateReportFolder()
        {
            CreateReportsContainerFolder();

            Debug.Log("Reports container path: " + GetReportFolder());

            try
            {
                // Folder names record the time only to the minute. Two reports started in the same
                // minute share a name, and the second deletes the first's folder before recreating
                // it.
                var path = string.Format("{0:yyyy-M-d-HH-mm}", DateTime.Now);

                var completePath = GetReportFolder() + DirectorySeparator + path;

                // delete folder if already exists
                if (Directory.Exists(completePath))
                {
                    Directory.Delete(completePath, true);
                }

                Directory.CreateDirectory(completePath);

                return completePath;
            }
            catch (Exception e)
            {
                // Any failure is logged and returns null, which Send treats as failure.
                Debug.Log("Fail to create the report directory " + e.Message);
                return null;
            }
        }


        // Copy all files of a folder recursively
        static void CopyFilesRecursively(DirectoryInfo source, DirectoryInfo target)
        {
            // Subdirectories are recreated under target before their files are copied.
            // FileInfo.CopyTo without overwrite throws if a file with the same name already exists
            // in target, and that exception reaches the caller.
            foreach (DirectoryInfo dir in source.GetDirectories())
            {
                CopyFilesRecursively(dir, target.CreateSubdirectory(dir.Name));
            }
            foreach (FileInfo file in source.GetFiles())
            {
                file.CopyTo(Path.Combine(target.FullName, file.Name));
            }
        }


        // Send report to the web server
        public static IEnumerator Send(string gameName, string version, string reporter, string message, List<string> directoryiesOrFiles, Action onSucceeded = null, Action onFailed = null)
        {
            // If the folder can't be created, onFailed is called and the coroutine ends before
            // anything is copied or sent.
            var path = CreateReportFolder();

            if (path == null)
            {
                Debug.Log("Fail to create a Reports folder");

                if (onFailed != null)
                {
                    onFailed();
                }

                yield break;
            }


            // Copy all folder and files into the reports folder
            if (directoryiesOrFiles != null)
            {
                foreach (var ff in directoryiesOrFiles)
                {
                    Debug.Log("Report bug: File or directory added: " + ff);

                    // An entry counts as a directory if one exists at that path, otherwise as a
                    // file. Paths that are neither are logged and then skipped.
                    if (Directory.Exists(ff))
                    {
                        DirectoryInfo sourceDirectory = new DirectoryInfo(ff);

                        // A directory is copied into a subfolder named after its last path
                        // segment. For example, a source ending in /Logs ends up as <report
                        // folder>/Logs.
                        DirectoryInfo directoryCopy = new DirectoryInfo(path + DirectorySeparator + sourceDirectory.Name);

                        if (!directoryCopy.Exists)
                        {
                            directoryCopy.Create();
                        }

                        // Copy directory and all files recursively into the path
                        CopyFilesRecursively(sourceDirectory, directoryCopy);
                    }
                    else
                    {
                        var file = new FileInfo(ff);

                        var copyPath = new FileInfo(path + DirectorySeparator + file.Name);

                        if (file.Exists)
                        {
                            // A single file overwrites any file of the same name already in the
                            // report folder.
                            file.CopyTo(copyPath.FullName, true);
                        }
                    }
                }
            }


            // Zip directory
            byte[] bytes = null;

            // The zip is saved in the parent Reports folder rather than inside the folder being
            // zipped, so it never contains itself. If zipping fails, bytes stays null and the form
            // is sent without an attachment.
            if (Zip(GetReportFolder(), "report.zip", path))
            {
                bytes = File.ReadAllBytes(GetReportFolder() + DirectorySeparator + "report.zip");
            }


            // System info
            var system = "Application version: " + version + "\n";
            system += "SystemInfo.deviceType: " + SystemInfo.deviceType + "\n";
            system += "SystemInfo.deviceName: " + SystemInfo.deviceName + "\n";
            system += "SystemInfo.deviceModel: " + SystemInfo.deviceModel + "\n";
            system += "SystemInfo.deviceType: " + SystemInfo.deviceType + "\n";
            system += "SystemInfo.operatingSystem: " + SystemInfo.operatingSystem + "\n";
            system += "SystemInfo.operatingSystemFamily: " + SystemInfo.operatingSystemFamily + "\n";
            system += "SystemInfo.systemMemorySize: " + SystemInfo.systemMemorySize + "\n";
            system += "SystemInfo.graphicsDeviceID: " + SystemInfo.graphicsDeviceID + "\n";
            system += "SystemInfo.graphicsDeviceName: " + SystemInfo.graphicsDeviceName + "\n";
            system += "SystemInfo.graphicsDeviceType: " + SystemInfo.graphicsDeviceType + "\n";
            system += "SystemInfo.graphicsDeviceVendor: " + SystemInfo.graphicsDeviceVendor + "\n";
            system += "SystemInfo.graphicsDeviceVendorID: " + SystemInfo.graphicsDeviceVendorID + "\n";
            system += "SystemInfo.graphicsDeviceVersion: " + SystemInfo.graphicsDeviceVersion;

            // The form carries all fields. The zip is attached as a binary part only when zipping
            // succeeded.
            WWWForm form = new WWWForm();
            form.AddField("game", gameName);
            form.AddField("reporter", reporter);
            form.AddField("system", system);
            form.AddField("message", message);
            form.AddField("scene", SceneManager.GetActiveScene().name);

            if (bytes != null)
            {
                form.AddBinaryData("zip", bytes, "report.zip", "application/zip");
                Debug.Log(bytes.GetLength(0));
            }

            UnityWebRequest uwr = UnityWebRequest.Post("http://www.reports.example/api/log/send.php", form);

            // Yielding suspends the coroutine until the request completes.
            yield return uwr.Send();


            // Only network-level failures land here. An HTTP error response goes to the else
            // branch and counts as failure unless its body is exactly "OK".
            if (uwr.isNetworkError)
            {
                Debug.Log("Error While Sending: " + uwr.error);
                if (onFailed != null)
                {
                    onFailed();
                }
            }
            else
            {
                Debug.Log("Received: " + uwr.downloadHandler.text);
                // Success requires the body to equal "OK" exactly, which is case-sensitive and
                // allows no surrounding whitespace.
                if (uwr.downloadHandler.text.Equals("OK"))
                {
                    if (onSucceeded != null)
                    {
                        onSucceeded();
                    }
                }
                else
                {
                    if (onFailed != null)
                    {
                        onFailed();
                    }
                }
            }
        }


        // Capture screenshot of the current display
        public static IEnumerator CaptureScreenshot(string path, string fileName)
        {
            // Waiting for the end of the frame lets rendering finish, so ReadPixels copies the
            // complete frame from the screen.
            yield return new WaitForEndOfFrame();

            var fullPath = path + DirectorySeparator + fileName;

            Texture2D screenImage = new Texture2D(Screen.width, Screen.height);

            screenImage.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);

            screenImage.Apply();


            var imageBytes = screenImage.EncodeToPNG();

            // Any existing file at fullPath is overwritten.
            File.WriteAllBytes(fullPath, imageBytes);
        }


        // Capture screenshot of the current display by providing a render texture
        public static IEnumerator CaptureScreenshot2(RenderTexture renderTexture, string path, string fileName)
        {
            // A null texture ends the coroutine without writing anything.
            if (renderTexture == null)
            {
                yield break;
            }

            yield return new WaitForEndOfFrame();

            var fullPath = path + DirectorySeparator + fileName;

            // Making the render texture active causes ReadPixels to copy from it instead of from
            // the screen.
            RenderTexture.active = renderTexture;

            Texture2D screenImage = new Texture2D(renderTexture.width, renderTexture.height);

            screenImage.ReadPixels(new Rect(0, 0, renderTexture.width, renderTexture.height), 0, 0);

            screenImage.Apply();


            var imageBytes = screenImage.EncodeToPNG();

            File.WriteAllBytes(fullPath, imageBytes);
        }


        // Unzip a zip file
        static bool Unzip(string zipFilePath, string location)
        {
            try
            {
                // The target folder is created first. Existing files are overwritten during
                // extraction, and any failure returns false.
                Directory.CreateDirectory(location);

                using (ZipFile zip = ZipFile.Read(zipFilePath))
                {
                    // here, we extract every entry, but we could extract conditionally
                    // based on entry name, size, date, checkbox status, etc.  
                    zip.ExtractAll(location, ExtractExistingFileAction.OverwriteSilently);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        // Zip a directory
        static bool Zip(string path, string zipFileName, params string[] items)
        {
            try
            {
                Debug.Log("Report bug: try to create a zip file " + path + DirectorySeparator + zipFileName);

                using (ZipFile zip = new ZipFile())
                {
                    foreach (var item in items)
                    {
                        // Each item is added to the archive by path. Send passes only the report
                        // folder.
                        zip.AddItem(item);
                    }

                    zip.Save(path + DirectorySeparator + zipFileName);
                }

                Debug.Log("Report bug: zip file created!");

                return true;
            }
            catch (Exception e)
            {
                Debug.Log("Report bug: fail to create the zip file " + e + " " + e.Message);

                return false;
            }
        }
    }
}
