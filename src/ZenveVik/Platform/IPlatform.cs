/*
 * Platform service contract: initialize with a config, update and destroy, read language and user
 * name, check DLC ownership, and reset, unlock or refresh achievements.
 */
using UnityEngine;

namespace ZenveVik.Platform
{
    public interface IPlatform
    {
        void Initialize(IPlatformConfig config);
        void Update();
        void OnDestroy();
        SystemLanguage GetLanguage();
        string GetUserName();
        bool HasDlc(PlatformDlc dlc);

        void ResetAllAchievements();
        void ResetAchievement(PlatformAchievement achievement);
        void UnlockAchievement(PlatformAchievement achievement);
        void RefreshAchievement(PlatformAchievement achievement);
    }
}
