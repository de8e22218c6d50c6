/*
 * Empty component marking the object whose children are the windows and which runs
 * UIWindowManager's coroutines.
 */
using UnityEngine;

namespace Mechanicus.UI.Window {
    public class UIWindowContainer : MonoBehaviour {
    }
}
