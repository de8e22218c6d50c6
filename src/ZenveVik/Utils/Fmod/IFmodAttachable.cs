/*
 * Attach target for FMOD sounds: raises a float OnUpdate and gives a position.
 */
using System;
using UnityEngine;

namespace ZenveVik.Utils.Fmod
{
    public interface IFmodAttachable
    {
        event Action<float> OnUpdate;
        
        Vector3 GetPosition();
    }
}
