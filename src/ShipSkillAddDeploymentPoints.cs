/*
 * Ship upgrade that adds pointAdded to the saved additional deployment points on each Execute, so
 * repeated calls stack, and formats that amount into its description.
 */
using I2.Loc;
using Mechanicus.Saves;
using UnityEngine;

[CreateAssetMenu(menuName = "Tech/Ship/AddDeploymentPoint")]
public class ShipSkillAddDeploymentPoints : ShipSkill {
    public int pointAdded;

    public override void Execute() {
        SaveManager.Get().dataArk.tech.additionalDeploymentPoints += pointAdded;        
    }

    public override string GetDescription() {
        var description = ScriptLocalization.UI.TechShipAdditionalDeployment.TryFormat(pointAdded);
        return description;
    }
}
