/*
 * Each time this object is enabled, it starts or ends the linked ending dialog, as chosen by the
 * serialized behaviour. Re-enabling the object repeats the call.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIEndingDialogTimeline : MonoBehaviour
{
    [SerializeField]
    private UIEndingDialog dialog;
    [SerializeField]
    private BEHAVIOUR behaviour;

    private enum BEHAVIOUR
    {
        START = 0,
        END = 1
    }

    private void OnEnable()
    {
        switch (behaviour)
        {
            case BEHAVIOUR.START:
                dialog.Begin();
                break;
            case BEHAVIOUR.END:
                dialog.End();
                break;
        }
    }
}
