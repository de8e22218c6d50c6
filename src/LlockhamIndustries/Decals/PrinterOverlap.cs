/*
 * Serializable pair tying a pool id to an intersection strength.
 */
namespace LlockhamIndustries.Decals
{
    [System.Serializable]
    public struct PrinterOverlap
    {
        public int poolId;
        public float intersectionStrength;
    }
}
