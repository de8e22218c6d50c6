using TMPro;
using UnityEngine;

/// <summary>
/// One line of a techpriest's stat list: a label and its value.
/// </summary>
public class UIArkMechTechpriestStat : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI label;
    [SerializeField] private TextMeshProUGUI value;

    public void Init(string label, string value)
    {
        this.label.text = label;
        this.value.text = value;
    }
}
