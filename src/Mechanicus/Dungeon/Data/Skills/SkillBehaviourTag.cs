/*
 * Holds a serialized list of tag values for a skill and answers whether a tag is present or
 * enumerates the tags. Nothing is prepared on initialization; the list is read exactly as set in
 * the inspector.
 */
using System.Collections.Generic;
using InspectorAttributes;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
  using System;

  /// <summary>
  /// This behaviour contains a bunch of tags. [May be useful to sort skills]
  /// </summary>
  public class SkillBehaviourTag : SkillBehaviour
  {
    /// <summary>
    /// Marked Required for the inspector; Has reads it without a null check, while GetTags
    /// tolerates null.
    /// </summary>
    [SerializeField] [Required] private List<TAG> tags;

    protected override void Initialize()
    {
      // Nothing
    }

    /// <summary>
    /// Linear search over the list; throws NullReferenceException if the list was never assigned,
    /// and a tag listed twice still just gives true.
    /// </summary>
    public bool Has(TAG tag)
    {
      return this.tags.Contains(tag);
    }

    /// <summary>
    /// Lazy iterator: yields nothing when tags is null, otherwise each entry in list order,
    /// duplicates included; the null check runs only when enumeration starts, not when GetTags is
    /// called.
    /// </summary>
    public IEnumerable<TAG> GetTags()
    {
      if (this.tags == null) {
        yield break;
      }

      foreach (TAG tag in this.tags) {
        yield return tag;
      }
    }
    
    /// <summary>
    /// Every member has an explicit number, so members can be added or reordered without
    /// renumbering existing ones; Unity stores enum fields by their numeric value, so changing a
    /// number changes what already-serialized tag lists mean. Values are mostly grouped in blocks
    /// per unit or weapon, with gaps between blocks.
    /// </summary>
    public enum TAG
    {
      // Basic general skill
      MOVE = 1,
      RELOAD = 2,
      
      // Generator
      GENERATOR_EXPLODE = 10,
      GENERATOR_SHIELD = 11,
      
      // Turret cross
      TURRET_CROSS_GAUSS_FLAYER_LEFT = 20,
      TURRET_CROSS_GAUSS_FLAYER_RIGHT = 21,
      TURRET_CROSS_GAUSS_FLAYER_BOTTOM = 22,
      TURRET_CROSS_GAUSS_FLAYER_TOP = 23,
      
      // Gauss flayer
      GAUSS_FLAYER = 30,
      GAUSS_FLAYER_BAYONET = 31,
      GAUSS_FLAYER_BAYONET_PUSHBACK = 32,
      GAUSS_FLAYER_OVERLOAD = 33,
      
      // Scarab
      SCARAB_FEEDER_MANDIBLES = 40,
      SCARAB_HEAL = 41,
      
      // Praetorian
      PRAETORIAN_JUMP = 50,
      
      // Rod of covenant
      ROD_OF_COVENANT_MELEE = 60,
      ROD_OF_COVENANT_RANGE = 61,
      
      // Particle caster
      PARTICLE_CASTER_MELEE = 70,
      PARTICLE_CASTER_RANGE = 71,
      
      // Living metal
      LIVING_METAL_RANDOM = 80,
      LIVING_METAL_RESET = 81,
      LIVING_METAL_WALL = 82,
      
      // Resurrection orb
      RESURRECTION_ORB = 90,
      HEAL_ALL = 91,
      
      // Staff of light
      STAFF_OF_LIGHT_MELEE = 100,
      STAFF_OF_LIGHT_RANGE = 101,
      
      // Tesla carbine
      TESLA_CARBINE = 110,
      
      // Gauss blaster
      GAUSS_BLASTER = 120,
      GAUSS_BLASTER_BAYONET = 121,
      GAUSS_BLASTER_BAYONET_PUSHBACK = 122,
      GAUSS_BLASTER_OVERLOAD = 123,
      
      // Flayed ones claws
      FLAYED_ONES_CLAWS = 130,
      
      // Warscythe
      WARSCYTHE_MELEE = 140,
      
      // Lychguard sword
      LYCHGUARDSWORD_MELEE = 150,
      DISPERSION_SHIELD = 151,
      
      // Overlord
      SYNAPTIC_DISINTEGRATOR = 160,
      OVERWATCH = 161,
      PHASE_SHIFT = 162,
      SYNAPTIC_DISINTEGRATOR_CIRCLE = 163,
      
      //CryptekWeapon
      VOID_BLADE = 170,
      CUTTING_BEAM = 171,
      COLLECT_COGNITION = 172,
      
      // Techomancer
      REVIVE_TARGET = 180,
      HEAL_TARGET = 181,
      
      // CryptekMove
      SWAP = 190,
      ASSIST = 191,
      ESCAPE = 192,
      
      // Destroyer
      DESTROYER_WEAPON_LOAD = 200,
      GAUSS_CANNON = 201,
      AUTOMATON_CLAWS = 210,
      
      // Necron Lord
      GLOOM_PRISM = 211,
      SPAWN_SCARAB = 212,
      VICIOUS_CLAWS = 213,
      LORD_TAUNT = 220,
      
      // Agrolekh
      LORD_EKROPIS_SARCOPHAGUS = 221,
      
      // Ubjao
      LORD_UBJAO_REINFORCEMENT = 222,
      LORD_AGROLEKH_SWAP_ARMOR = 223,
      
      // CTAN
      CTAN_FIREBALL_STATIC_AREA = 230,
      CTAN_FIREBALL_MOVEABLE_EXPLODE = 231,
      CTAN_SPAWN_FIREBALL_STATIC = 232,
      CTAN_SPAWN_FIREBALL_MOVEABLE = 233,
      CTAN_ATTACK_FIRE = 234,
      CTAN_FIRE_WAVE = 235,

      // Enginseer
      ARM_VICE = 1000,
      
      // Lexmechanic
      PHOSPHOR_PLAST_PISTOL = 1100,
      VOLKITE_BLASTER = 1110,
      POWER_AXE = 1150,
      
      // Runepriest
      KASTELAN_PROTOCOL = 1200,
      
      // Servo-skull
      SERVOSKULL_MOVE = 1500,
      
      // Unique
      CARRY_STUFF = 2000,
      ENHANCE_REFRACTOR_SHIELD = 2001,
      
      // Ghost
      GHOST = 4000,
      
      // Basic general skill
      BASE_ATTACK = 5000,
      
      // Services skulls
      SERVOSKULL_TROOP_BUFF = 5500,
      SERVOSKULL_TECHPRIEST_BUFF = 5501,
      SERVOSKULL_EXTRACT = 5502,
      SERVOSKULL_NECRON_DAMAGE = 5503,
      SERVOSKULL_REPAIR = 5504,
    }
  }
}
