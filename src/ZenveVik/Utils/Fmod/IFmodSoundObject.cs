/*
 * Sound descriptor: an FMOD event name and a float delay.
 */
namespace ZenveVik.Utils.Fmod
{
    public interface IFmodSoundObject
    {
        string GetFmodEventName();

        float GetDelay();
    }
}
