/*
 * Fills a label and value pair for one entity attribute, chosen by the type field: damage,
 * critical or movement, each shown with its own short localized name in upper case.
 */
using I2.Loc;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;
using UnityEngine.UI;

public class UIArkMechEntityAttribute : MonoBehaviour, IUIArkMechEntityData {
	public enum ATTRIBUTE {
		DAMAGE,
		CRITICAL,
		MOVEMENT
	}

	public ATTRIBUTE type;
	public Text name;
	public Text value;

    #region Public Action

    public void Populate (EntityData data) {
		switch (type) {
			case ATTRIBUTE.DAMAGE:
				name.text = ScriptLocalization.UI.CharacDamageShort.ToUpper();
				// The int cast truncates, so a damage of 3.7 shows as "+3"; critical gets a "%"
				// suffix and movement is a bare number.
				value.text = "+" + (int)data.GetAttributes().GetValue<AttributeDamage>(null);
				break;
			case ATTRIBUTE.CRITICAL:
				name.text = ScriptLocalization.UI.CharacCriticalShort.ToUpper();
				value.text = (int)data.GetAttributes().GetValue<AttributeCritical> (null) + "%";
				break;
			case ATTRIBUTE.MOVEMENT:
				name.text = ScriptLocalization.UI.CharacMovementShort.ToUpper();
				value.text = ((int)data.GetAttributes().GetValue<AttributeMovementRangeMax>(null)).ToString();
				break;
		}
	}
    #endregion
}
