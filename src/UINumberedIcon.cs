/*
 * Shows a number in a legacy UI Text, white when active is true and red otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class UINumberedIcon : MonoBehaviour
{
    public Text number;

    public void Setup(int number, bool active)
    {
        this.number.text = number.ToString();

        if (active)
        {
            this.number.color = Color.white;
        }
        else
        {
            this.number.color = Color.red;
        }
    }
}
