/*
 * Ship upgrade that adds pointToAdd to the saved cognition bonus on each Execute, stacking over
 * repeated calls, and formats that amount into its description.
 */
using I2.Loc;
using Mechanicus.Saves;
using UnityEngine;

[CreateAssetMenu(menuName = "Tech/Ship/AugmentCognitionGauge")]
public class ShipSkillAugmentCognitionGauge : ShipSkill {
    public int pointToAdd;

    public override void Execute() {
        SaveManager.Get().dataArk.tech.cognitionBonusPoint += pointToAdd;
    }

    public override string GetDescription() {
        var description = ScriptLocalization.UI.TechShipCognitionGaugeSize.TryFormat(pointToAdd);
        return description;
    }
}
