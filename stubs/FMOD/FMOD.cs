// Stand-in for FMOD's low-level FMOD namespace (not the library): result codes and plain value structs.
namespace FMOD
{
    public enum RESULT { OK, ERR_EVENT_NOTFOUND, ERR_INVALID_PARAM, ERR_INVALID_HANDLE }

    public struct VECTOR
    {
        public float x, y, z;
    }

    public struct ATTRIBUTES_3D
    {
        public VECTOR position, velocity, forward, up;
    }
}
