/*
 * Saved state for an emerging platform, where isEmerged gates EmergePlatform.CanBeActivated.
 */
namespace Mechanicus.Dungeon.Entities
{
    using Mechanicus.Data.Entities;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Saves;
    using System;

    [Serializable]
    public class EmergePlatformData : PlatformData<EmergePlatformDataMb>
    {
        public bool isEmerged;

        /// <summary>
        /// Left empty, so a reload copies only what the base injection carries over.
        /// </summary>
        protected override void Inject(PlatformData<EmergePlatformDataMb> oldData, PlatformData<EmergePlatformDataMb> newData)
        {
        }
    }
}
