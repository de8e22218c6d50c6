// Stand-in for TextMesh Pro's TMPro.TMP_InputField (not the library): holds its text; onEndEdit and onSubmit are
// real events that the host or a test invokes.
using System;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_InputField : Selectable
    {
        [Serializable] public class SubmitEvent : UnityEvent<string> { }

        [UnityEngine.SerializeField] string m_Text = "";

        public SubmitEvent onEndEdit = new SubmitEvent();
        public SubmitEvent onSubmit = new SubmitEvent();

        public string text { get => m_Text; set => m_Text = value ?? ""; }
    }
}
