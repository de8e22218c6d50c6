/*
 * Ship upgrade whose Execute creates entity data from the techpriest template and appends it to
 * the saved team, one techpriest per call; its localized description takes no arguments.
 */
using I2.Loc;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Entities;
using Mechanicus.Saves;
using UnityEngine;

[CreateAssetMenu(menuName = "Tech/Ship/AddTechpriest")]
public class ShipSkillAddTechpriest : ShipSkill {
    public TechpriestDataBase techpriest;

    public override void Execute() {
        SaveManager.Get().dataArk.team.techpriestsData.Add((TechpriestData)EntityData.Create(techpriest));
    }

    public override string GetDescription() {
        var description = ScriptLocalization.UI.TechShipAdditionalTechpriest.TryFormat();
        return description;
    }
}
