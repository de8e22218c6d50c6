using System.Collections.Generic;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using static Mechanicus.Dungeon.Entities.Faction;
using ZenveVik.Engine3D;

public class SearchTests
{
    static Player Side(Faction faction) => Host.Asset<Player>(faction.name, p => Blank.Set(p, "faction", faction));

    // A vanguard as the spawner leaves it: set up from its entity data, then listed by RefreshSearch.
    static NodeSkitariiVanguard Vanguard(Player player, int hp)
    {
        var go = new GameObject("vanguard");
        go.AddComponent<NodeRenderer3D>();
        go.AddComponent<Node>();
        var node = go.AddComponent<NodeSkitariiVanguard>();
        Blank.Set(node, "player", player);
        var life = new EntityLife(hp, 0, 0);
        Blank.Set(life, "hp", hp);
        var entity = new SkitariiVanguard();
        ((IEntity)entity).RefData = Host.Asset<SkitariiVanguardDataBase>("vanguard", d => { Blank.Set(d, "slotEquipments", new Dictionary<SLOT, Equipment>()); d.life = life; });
        ((INodeSetupable<SkitariiVanguard>)node).Setup(entity);
        node.RefreshSearch();
        return node;
    }

    [Fact]
    public void A_listed_unit_is_found_by_its_side_and_as_the_enemy_of_the_other_until_it_is_destroyed()
    {
        Host.Reset();
        Search.Clear();
        var mechanicus = Host.Asset<Faction>("mechanicus");
        var necron = Host.Asset<Faction>("necron");
        mechanicus.relations = new[] { new FactionRelation { otherFaction = mechanicus, relation = RELATION_TYPE.SAME }, new FactionRelation { otherFaction = necron, relation = RELATION_TYPE.HOSTILE } };
        necron.relations = new[] { new FactionRelation { otherFaction = necron, relation = RELATION_TYPE.SAME }, new FactionRelation { otherFaction = mechanicus, relation = RELATION_TYPE.HOSTILE } };
        Player us = Side(mechanicus), them = Side(necron);

        var ours = Vanguard(us, 5);
        var theirs = Vanguard(them, 5);
        var fallen = Vanguard(them, 0);

        Assert.Equal(new INodeDestroyable[] { ours }, SearchINodeDestroyableFactory.GetAllActiveAlive(us));
        Assert.Equal(new INodeDestroyable[] { theirs }, SearchINodeDestroyableFactory.GetAllEnemyActiveAlive(us));
        Assert.Equal(2, SearchINodeDestroyableFactory.GetAllEnemyActive(us).Count);
        Assert.Equal(new INodeDestroyable[] { ours }, SearchINodeDestroyableFactory.GetAllEnemyActive(them));

        Object.Destroy(theirs.gameObject);
        Host.Step();
        Assert.Equal(new INodeDestroyable[] { fallen }, SearchINodeDestroyableFactory.GetAllEnemyActive(us));
        Assert.Empty(SearchINodeDestroyableFactory.GetAllActiveAlive(them));
    }
}
