/*
 * Ship upgrade that sets the saved troop deployment cost reduction to costReduction (0 to 100);
 * Execute overwrites rather than adds, so the last executed instance wins.
 */
using I2.Loc;
using Mechanicus.Saves;
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(menuName = "Tech/Ship/ReduiceTroopDeployment")]
public class ShipSkillReduceTroopDeploymentCost : ShipSkill {
    [Range(0, 100)]
    public int costReduction;

    public override void Execute() {
        SaveManager.Get().dataArk.tech.reduceTroopDeploymentCost = costReduction;
    }

    public override string GetDescription() {
        var description = ScriptLocalization.UI.TechShipReduceTroopDeployment.TryFormat(costReduction);
        return description;
    }
}
