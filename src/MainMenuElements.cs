/*
 * Fades in the main menu entries one after another. Awake hides the rollover background and every
 * legacy Text child and shows the blocker. Display, started by MainMenu, first sets each child's
 * TextMeshPro label to alpha 0. It then starts one entry every 0.15 s: the label moves 50 units
 * left, slides back to x = 0 over 0.5 s and fades to full alpha over 1.5 s. The blocker is removed
 * once the last entry has started, and 0.5 s later the rollover background fades in.
 */
using System.Collections;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(VerticalLayoutGroup))]
public class MainMenuElements : MonoBehaviour
{
    public GameObject rolloverBg;
    
    private bool started;

    public GameObject uiMainMenuBlocker;

    void Awake()
    {
        this.rolloverBg.SetActive(false);
        uiMainMenuBlocker.SetActive(true);
        foreach (var legacyText in transform.GetComponentsInChildren<Text>(true)) legacyText.gameObject.SetActive(false);
    }

    public IEnumerator Display()
    {
        // Every direct child must contain a TextMeshProUGUI; if one does not, text is null and the
        // next line throws.
        foreach (Transform child in transform)
        {
            var text = child.GetComponentInChildren<TextMeshProUGUI>(true);
            text.color = new Color(text.color.r, text.color.g, text.color.b, 0);
        }
        
        foreach (Transform child in transform)
        {
            var text = child.GetComponentInChildren<TextMeshProUGUI>(true);
            text.transform.gameObject.SetActive(true);
            text.transform.localPosition -= new Vector3(50,0,0);
            text.transform.DOLocalMoveX(0, 0.5f);
            text.DOColor(new Color(text.color.r,text.color.g,text.color.b,1),1.5f);
            yield return new WaitForSeconds(0.15f);
        }
        
        // With 4 children the loop waits 4 × 0.15 = 0.6 s, so the blocker is removed at 0.6 s and
        // the rollover background starts at 1.1 s.
        this.uiMainMenuBlocker.SetActive(false);
        
        yield return new WaitForSeconds(0.5f);
        
        this.rolloverBg.SetActive(true);
        var rolloverBgImage = this.rolloverBg.GetComponentInChildren<UnityEngine.UI.Image>();
        rolloverBgImage.color = new Color(rolloverBgImage.color.r, rolloverBgImage.color.g, rolloverBgImage.color.b, 0);
        rolloverBgImage.DOColor(new Color(rolloverBgImage.color.r, rolloverBgImage.color.g, rolloverBgImage.color.b, 0.1254902f), 1);
    }
}
