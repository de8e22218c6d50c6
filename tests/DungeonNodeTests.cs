/*
 * Exercises the unit search queries and a behaviour-tree targeting task against vanguard nodes
 * built by hand. Sides resets the game and makes two factions, each SAME to itself and HOSTILE to
 * the other. Vanguard builds a node for a side with a given hp and registers it, so the search
 * factory can find it. The first test queries before and after destroying a unit. The second runs
 * a two-task sequence whose list and target pass between the tasks through named shared variables.
 */
using System.Collections.Generic;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Mechanicus;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using static Mechanicus.Dungeon.Entities.Faction;
using ZenveVik.Engine3D;

public class DungeonNodeTests
{
    /// <summary>
    /// A player asset named after the faction, with its non-public faction field set through Blank.
    /// </summary>
    static Player Side(Faction faction) => Host.Asset<Player>(faction.name, p => Blank.Set(p, "faction", faction));

    // A vanguard as the spawner leaves it: set up from its entity data, then listed by RefreshSearch.
    static NodeSkitariiVanguard Vanguard(Player player, int hp)
    {
        var go = new GameObject("vanguard");
        go.AddComponent<NodeRenderer3D>();
        go.AddComponent<Node>();
        var node = go.AddComponent<NodeSkitariiVanguard>();
        Blank.Set(node, "player", player);
        // An hp of 0 gives a fallen unit. GetAllEnemyActive lists it, but the ...Alive queries
        // leave it out, as the asserts below show.
        var life = new EntityLife(hp, 0, 0);
        Blank.Set(life, "hp", hp);
        var entity = new SkitariiVanguard();
        ((IEntity)entity).RefData = Host.Asset<SkitariiVanguardDataBase>("vanguard", d => { Blank.Set(d, "slotEquipments", new Dictionary<SLOT, Equipment>()); d.life = life; d.reviveable = true; });
        ((INodeSetupable<SkitariiVanguard>)node).Setup(entity);
        node.RefreshSearch();
        return node;
    }

    static (Player us, Player them) Sides()
    {
        Game.Reset();
        Search.Clear();
        var mechanicus = Host.Asset<Faction>("mechanicus");
        var necron = Host.Asset<Faction>("necron");
        // These relations make each side the other's enemy in the queries below.
        mechanicus.relations = new[] { new FactionRelation { otherFaction = mechanicus, relation = RELATION_TYPE.SAME }, new FactionRelation { otherFaction = necron, relation = RELATION_TYPE.HOSTILE } };
        necron.relations = new[] { new FactionRelation { otherFaction = necron, relation = RELATION_TYPE.SAME }, new FactionRelation { otherFaction = mechanicus, relation = RELATION_TYPE.HOSTILE } };
        return (Side(mechanicus), Side(necron));
    }

    [Fact]
    public void A_listed_unit_is_found_by_its_side_and_as_the_enemy_of_the_other_until_it_is_destroyed()
    {
        var (us, them) = Sides();
        var ours = Vanguard(us, 5);
        var theirs = Vanguard(them, 5);
        var fallen = Vanguard(them, 0);

        Assert.Equal(new INodeDestroyable[] { ours }, SearchINodeDestroyableFactory.GetAllActiveAlive(us));
        Assert.Equal(new INodeDestroyable[] { theirs }, SearchINodeDestroyableFactory.GetAllEnemyActiveAlive(us));
        // Two, because the enemy query without Alive keeps the fallen 0-hp unit next to the live
        // one.
        Assert.Equal(2, SearchINodeDestroyableFactory.GetAllEnemyActive(us).Count);
        Assert.Equal(new INodeDestroyable[] { ours }, SearchINodeDestroyableFactory.GetAllEnemyActive(them));

        // Object.Destroy only takes effect at the end of the frame, so a step must pass before the
        // lists are queried again.
        Object.Destroy(theirs.gameObject);
        Host.Step();
        Assert.Equal(new INodeDestroyable[] { fallen }, SearchINodeDestroyableFactory.GetAllEnemyActive(us));
        // With one unit destroyed and the other at 0 hp, the necron side has no live unit left.
        Assert.Empty(SearchINodeDestroyableFactory.GetAllActiveAlive(them));
    }

    /// <summary>
    /// Names a variable and marks it shared, so that the tree's lookups by name below find the
    /// values the tasks wrote.
    /// </summary>
    static T Shared<T>(T variable, string name) where T : SharedVariable { variable.Name = name; variable.IsShared = true; return variable; }

    [Fact]
    public void A_units_behaviour_tree_lists_the_revivable_fallen_and_takes_the_first_as_its_target()
    {
        var (_, them) = Sides();
        var reviver = Vanguard(them, 5);
        // A second live unit, which must not show up as a revive target.
        Vanguard(them, 5);
        var fallen = Vanguard(them, 0);

        var root = new Sequence();
        root.AddChild(new UnitTargetGetAllRevivable { revivables = Shared(new SharedListINodeDestroyable(), "targets") });
        root.AddChild(new UnitTargetPopTargetFromTargetList
        {
            targetList = Shared(new SharedListINodeDestroyable(), "targets"),
            selectedTarget = Shared(new SharedTargetAction(), "target"),
        });
        var tree = reviver.gameObject.AddComponent<BehaviorTree>();
        tree.ExternalBehavior = Host.Asset<ExternalBehaviorTree>("revive", b => b.BehaviorSource.RootTask = root);
        bool ended = false;
        tree.OnBehaviorEnd += _ => ended = true;
        // The tree runs on this step. Its sequence ends after both tasks succeed, which sets the
        // flag.
        Host.Step();

        Assert.True(ended);
        var target = ((SharedTargetAction)tree.GetVariable("target")).Value.TargetDestroyableInfo;
        Assert.Same(reviver, target.Source);
        Assert.Same(fallen, target.GetTarget());
        // Popping the single fallen unit as the target leaves the shared list empty.
        Assert.Empty(((SharedListINodeDestroyable)tree.GetVariable("targets")).Value);
    }
}
