/*
 * Inspector button that darkens this object's Image by lowering its HSV value by value/255; for
 * example, 51 lowers it by 0.2.
 */
using Sirenix.OdinInspector;
using UnityEngine;

public class UIImageColorColor : MonoBehaviour
{
	[Button]
	void ReduceHSVValue(int value)
	{
		var image = GetComponent<UnityEngine.UI.Image>();
		if (image == null)
		{
			return;
		}

		float hue, saturation, brightness;
		Color.RGBToHSV(image.color, out hue, out saturation, out brightness);
		brightness -= value / 255.0f;
		image.color = Color.HSVToRGB(hue, saturation, brightness);
	}
}
