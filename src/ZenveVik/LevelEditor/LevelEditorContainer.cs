/*
 * Declares an empty MonoBehaviour with no fields or logic of its own.
 */
using ZenveVik.Inputs;
using UnityEngine;
using UnityEngine.Events;

namespace ZenveVik.LevelEditor
{
    public class LevelEditorContainer : MonoBehaviour
    {
    }
}
