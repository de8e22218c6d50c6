/*
 * Draws an energy gauge as a row of plot prefab instances, rebuilt from nothing on each Populate
 * call. One overload paints a plain count in cyan; the other reads a techpriest's used and total
 * energy and adds green bonus plots.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
using Mechanicus.ArkMechanicus.Entities;

public class UIArkMechTechpriestCustomizationGauge : MonoBehaviour {
	public Image gaugeImage;
	public Text value;

	public GameObject prefabPlot;
	public GameObject container;

	public void Populate (int value) {

		// A value of zero or below hides the gauge, and the loop below then creates no plots.
		gameObject.SetActive(value > 0);

		foreach (Transform child in container.transform) {
			// Destroy takes effect at the end of the frame, so the old plots are still children
			// while the new ones are added.
			GameObject.Destroy(child.gameObject);
		}

		for (int i = 0; i < value; i++) {
			GameObject plot = GameObject.Instantiate(prefabPlot, container.transform);
			plot.transform.GetChild(0).GetComponent<Image>().color = Color.cyan;
		}

	}
	public void Populate (EntityData entityData, int bonus = 0) {
		TechpriestData techpriestData = entityData as TechpriestData;
		if (techpriestData != null)
		{
			gameObject.SetActive(true);

			int myUsedEnergy = techpriestData.GetUsedEnergy ();
			int myMaxEnergy = techpriestData.GetTotalEnergy ();

			foreach (Transform child in container.transform) {
				GameObject.Destroy(child.gameObject);
			}

			for (int i = 0; i < myMaxEnergy; i++) {
				GameObject plot = GameObject.Instantiate(prefabPlot, container.transform);
				// Example: used 2, total 5, bonus 0 gives two cyan plots then three white. Any
				// bonus above 0 turns all total plots cyan, and bonus green plots follow.
				plot.transform.GetChild(0).GetComponent<Image>().color = (i >= myUsedEnergy && bonus <= 0 ? Color.white : Color.cyan);

			}

			for (int i = 0; i < bonus; i++) {
				GameObject plot = GameObject.Instantiate(prefabPlot, container.transform);
				plot.transform.GetChild(0).GetComponent<Image>().color = Color.green;
			}
		}
		else
		{
			// Data that is not a TechpriestData hides the gauge and leaves the old plots in place.
			gameObject.SetActive(false);
		}
	}
}
