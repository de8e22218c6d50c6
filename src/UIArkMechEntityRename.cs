/*
 * Lets the player rename a techpriest by switching between a view container and an edit container
 * with an input field. SetData and every button handler return to view mode with an empty input
 * field.
 */
using Mechanicus.ArkMechanicus.Entities;
using TMPro;
using UnityEngine;

public class UIArkMechEntityRename: MonoBehaviour
{
    private TechpriestData techpriestData;

    public TextMeshProUGUI textName;
    public TMP_InputField inputField;

    [SerializeField] private Transform trContainerView;
    [SerializeField] private Transform trContainerEdit;

    private void Awake() 
    {
        inputField.text = string.Empty;
        trContainerView.gameObject.SetActive(true);
        trContainerEdit.gameObject.SetActive(false);
    }

    public void SetData(TechpriestData techpriestData)
    {
        this.techpriestData = techpriestData;
        inputField.text = string.Empty;
        trContainerView.gameObject.SetActive(true);
        trContainerEdit.gameObject.SetActive(false);
    }

    public void OnClickBtnEdit()
    {
        trContainerView.gameObject.SetActive(false);
        trContainerEdit.gameObject.SetActive(true);

        // The input is prefilled with the current name only when that name is not empty.
        if (techpriestData.GetName() != string.Empty)
        {
            inputField.text = techpriestData.GetName();
        }
    }

    public void OnClickBtnEditValidate()
    {
        if (inputField.text != string.Empty)
        {
            // A non-empty entry clears firstname and stores the whole input as lastname; an empty
            // entry leaves the name as it was.
            techpriestData.firstname = string.Empty;
            techpriestData.lastname = inputField.text;
            textName.text = techpriestData.GetName();
        }

        inputField.text = string.Empty;
        trContainerView.gameObject.SetActive(true);
        trContainerEdit.gameObject.SetActive(false);
    }

    public void OnClickBtnEditCancel() 
    {
        // Cancel discards the typed text without touching the techpriest.
        inputField.text = string.Empty;
        trContainerView.gameObject.SetActive(true);
        trContainerEdit.gameObject.SetActive(false);
    }
}
