/*
 * Holds references to the dungeon's visual effect assets, one public field per effect, on a
 * subclass of AssetLibrary that adds no methods of its own. Odin's TabGroup attribute sorts the
 * fields into Mechanicus, Necrons and Effects tabs in the inspector, where the assets are
 * assigned. Many weapons get paired fields, such as an attack effect with a hit, lightning, floor
 * or loading effect. Other code reads these fields directly.
 */
using UnityEngine;
using ZenveVik.AssetLibrary;
using Sirenix.OdinInspector;
using Mechanicus.Dungeon.Vfxs;
using Pathfinding;

namespace Mechanicus.Dungeon.Data.Libraries
{
	[ScriptExecution(-9999)]
    public class VFXLibrary : AssetLibrary
	{
		#region Macro Pistol

		/// <summary>
		/// The extra true argument is given only on this first field. Odin reads the settings of a
		/// tab group from the attributes that name it, so the later fields need only the tab name.
		/// </summary>
		[TabGroup("Mechanicus", true)]
		public VFXMacroPistolContainer macroPistolAttack;
		#endregion

		#region Phosphor Blast Pistol

		/// <summary>
		/// Odin places each field by its tab string. A string spelled or capitalised differently
		/// from "Mechanicus" would open a separate tab.
		/// </summary>
		[TabGroup("Mechanicus")]
		public VFXPhosphorBlastPistolContainer phosphorBlastPistolAttack;
		#endregion

		/// <summary>
		/// The #region blocks only fold code in the editor. They have no effect on where a field is
		/// shown, which this file's TabGroup strings alone decide.
		/// </summary>
		[TabGroup("Mechanicus")]
		public VFXPhosphorSerpentaContainer phosphorSerpentaAttack;

		[TabGroup("Mechanicus")]
		public VFXPhosphorBlasterBarrelContainer phosphorBlasterBarrelAttack;
		[TabGroup("Mechanicus")]
		public VFXPhosphorBlasterContainer phosphorBlasterAttack;

		[TabGroup("Mechanicus")]
		public VFXHeavyPhosphorBlasterBarrelContainer heavyPhosphorBlasterBarrelAttack;
		[TabGroup("Mechanicus")]
		public VFXHeavyPhosphorBlasterContainer heavyPhosphorBlasterAttack;

		#region Arc Pistol
		/// <summary>
		/// Arc weapons come in threes: the attack, its lightning and a floor effect. Each has its
		/// own container type, and the inspector accepts only an asset of the field's declared
		/// type.
		/// </summary>
		[TabGroup("Mechanicus")]
		public VFXArcPistolContainer arcPistolAttack;
		/// <summary>
		/// Unity matches stored values to fields by name. Renaming this field, or any other here,
		/// drops the asset already assigned unless the old name is carried over, for example with
		/// FormerlySerializedAs.
		/// </summary>
		[TabGroup("Mechanicus")]
		public VFXArcPistolLightningContainer arcPistolLigthning;
		[TabGroup("Mechanicus")]
		public VFXArcPistolLightningFloorContainer arcPistolLigthningFloor;
		#endregion

		#region Arc Rifle
		[TabGroup("Mechanicus")]
		public VFXArcRifleContainer arcRifleAttack;
		[TabGroup("Mechanicus")]
		public VFXArcRifleLightningContainer arcRifleLigthning;
		[TabGroup("Mechanicus")]
		public VFXArcRifleLightningFloorContainer arcRifleLigthningFloor;
		#endregion

		#region Heavy Arc Rifle
		[TabGroup("Mechanicus")]
		public VFXHeavyArcRifleContainer heavyArcRifleAttack;
		[TabGroup("Mechanicus")]
		public VFXHeavyArcRifleLightningContainer heavyArcRifleLigthning;
		[TabGroup("Mechanicus")]
		public VFXHeavyArcRifleLightningFloorContainer heavyArcRifleLigthningFloor;
		#endregion

		#region Eradication Ray
		[TabGroup("Mechanicus")]
		public VFXEradicationRayContainer eradicationRayAttack;
		[TabGroup("Mechanicus")]
		public VFXEradicationRayHitContainer eradicationRayHitExplosion;
		#endregion


		#region Volkite Blaster
		[TabGroup("Mechanicus")]
		public VFXVolkiteBlasterContainer volkiteBlasterAttack;
		#endregion

		#region Plasma Caliver

		[TabGroup("Mechanicus")]
		public VFXPlasmaCaliverContainer plasmaCaliverAttack;
		[TabGroup("Mechanicus")]
		public VFXPlasmaCaliverHitContainer plasmaCaliverHit;
		#endregion
		#region PLasma Culverin

		[TabGroup("Mechanicus")]
		public VFXPlasmaCulverinContainer plasmaCulverinAttack;
		[TabGroup("Mechanicus")]
		public VFXPlasmaCulverinHitContainer plasmaCulverinHit;
		#endregion
		#region Gamma Pistol
		[TabGroup("Mechanicus")]
		public VFXGammaPistolContainer gammaPistolAttack;
		#endregion
		
		#region Cognis Flammer
		[TabGroup("Mechanicus")]
		public VFXCognisFlammerContainer cognisFlammerAttack;
		[TabGroup("Mechanicus")]
		public VFXCognisFlammerHitContainer cognisFlammerHit;
		#endregion
		#region Incendine Combustor
		[TabGroup("Mechanicus")]
		public VFXIncendineCombustorContainer incendineCombustorAttack;
		/// <summary>
		/// This field shares VFXIncendineCombustorContainer with the attack above, and so does the
		/// 360 field below. Separate fields let each one hold a different asset of the same type.
		/// </summary>
		[TabGroup("Mechanicus")]
		public VFXIncendineCombustorContainer incendineCombustorKastelanAttack;
		[TabGroup("Mechanicus")]
		public VFXIncendineCombustorContainer incendineCombustorKastelan360Attack;
		[TabGroup("Mechanicus")]
		public VFXIncendineCombustorHitContainer incendineCombustorHit;
		#endregion
		#region Torsion Cannon
		[TabGroup("Mechanicus")]
		public VFXTorsionCannonContainer torsionCannonAttack;
		/// <summary>
		/// This field reuses the torsion cannon container type, so it can hold its own asset while
		/// keeping the same type as torsionCannonAttack.
		/// </summary>
		[TabGroup("Mechanicus")]
		public VFXTorsionCannonContainer torsionCannonAttackKataphron;
		[TabGroup("Mechanicus")]
		public VFXTorsionCannonHitContainer torsionCannonHit;
		#endregion
		#region Heavy Grav cannon
		[TabGroup("Mechanicus")]
		public VFXHeavyGravCannonContainer heavyGravCannonAttack;
		[TabGroup("Mechanicus")]
		public VFXHeavyGravCannonHitContainer heavyGravCannonHit;
		#endregion
		#region Solar Atomiser
		[TabGroup("Mechanicus")]
		public VFXSolarAtomiserContainer solarAtomiserAttack;
		[TabGroup("Mechanicus")]
		public VFXSolarAtomiserHitContainer solarAtomiserHit;
		#endregion
		#region Galvanic rifle
		[TabGroup("Mechanicus")]
		public VFXGalvanicRifleContainer galvanicRifleAttack;
		#endregion
		#region Radium Carbine
		[TabGroup("Mechanicus")]
		public VFXRadiumCarbineContainer radiumCarbineAttack;
		#endregion
		#region Taser Goad
		/// <summary>
		/// The taser goad and the power sword are typed as plain VFX, with no dedicated container.
		/// Any VFX asset fits these fields.
		/// </summary>
		[TabGroup("Mechanicus")]
		public VFX taserGoadAttack;
		#endregion

		#region PowerSword
		[TabGroup("Mechanicus")]
		public VFX powerSwordAttack;
		#endregion
		/// <summary>
		/// This field is outside any region, but its attribute still puts it in the Mechanicus tab,
		/// after the power sword.
		/// </summary>
		[TabGroup("Mechanicus")]
		public VFXArcScourgeContainer arcScourgeAttack;

		#region Gauss Flayer

		/// <summary>
		/// The Necrons tab starts here. Within a tab the inspector lists fields in the order they
		/// are declared.
		/// </summary>
		[TabGroup("Necrons")]
		public VFXGaussFlayerContainer gaussFlayerAttack;

		[TabGroup("Necrons")]
		public VFXImmortalGaussFlayerContainer gaussFlayerImmortalAttack;
		#endregion

		#region Gauss Flayer Overload
		[TabGroup("Necrons")]
		public VFXGaussFlayerOverloadContainer gaussFlayerOverloadAttack;
		#endregion

		#region Tesla Carbine
		[TabGroup("Necrons")]
		public VFXTeslaCarbineContainer teslaCarbineAttack;

		[TabGroup("Necrons")]
		public VFXTeslaCarbineLightningContainer teslaCarbineLightningAttack;
		[TabGroup("Necrons")]
		public VFXTeslaCarbineLightningFloorContainer teslaCarbineLigthningFloor;
		#endregion

		#region Flayed Ones
		[TabGroup("Necrons")]
		public VFX flayedOnesImpact;
		#endregion

		[TabGroup("Necrons")]
		public VFXLivingMetal livingMetal;
		[TabGroup("Necrons")]
		public VFX lordHealAll;

		[TabGroup("Necrons")]
		public VFX jetpackJumpStart;
		[TabGroup("Necrons")]
		public VFX jetpackAOE;
		/// <summary>
		/// Unlike its neighbours, this field is a bare GameObject. Any GameObject can be assigned
		/// to it, with no type check on a VFX component.
		/// </summary>
		[TabGroup("Necrons")]
		public GameObject jetpackTrail;

		/// <summary>
		/// Three fields share VFXRodOfCovenantContainer: this one, the cryptek one and the mhelob
		/// one. Each can hold a distinct asset.
		/// </summary>
		[TabGroup("Necrons")]
		public VFXRodOfCovenantContainer rodOfCovenantRangeAttack;

		[TabGroup("Necrons")]
		public VFXRodOfCovenantContainer cryptekRangeAttack;

		[TabGroup("Necrons")]
		public VFXRodOfCovenantContainer mhelobRangeAttack;

		[TabGroup("Necrons")]
		public VFXParticleCasterContainer particleCasterRangeAttack;

		[TabGroup("Necrons")]
		public VFXSynapticDisintegratorContainer synapticDisintegratorAttack;

		[TabGroup("Necrons")]
		public VFXCuttingBeamContainer cuttingBeam;

		[TabGroup("Necrons")]
		public VFX cryptekHeal;
		[TabGroup("Necrons")]
		public VFX cryptekBuff;

		[TabGroup("Necrons")]
		public VFXDestroyerGaussCannonContainer destroyerGaussCannonAttack;
		/// <summary>
		/// Each destroyer cannon pairs an attack container with a plain VFX loading effect. The
		/// heavy cannon repeats the same pattern below.
		/// </summary>
		[TabGroup("Necrons")]
		public VFX destroyerGaussCannonLoading;

		[TabGroup("Necrons")]
		public VFXDestroyerHeavyGaussCannonContainer destroyerHeavyGaussCannonAttack;
		[TabGroup("Necrons")]
		public VFX destroyerHeavyGaussCannonLoading;

		[TabGroup("Necrons")]
		public VFX szaregonAreaEffectMelee;
		[TabGroup("Necrons")]
		public VFX agrolekhAreaEffectMelee;
		[TabGroup("Necrons")]
		public VFX ctanFireballStaticArea;
		[TabGroup("Necrons")]
		public VFX ctanFireballMoveableExplode;


		#region Fireball

		/// <summary>
		/// These fields are declared after the Necron block but tagged "Mechanicus". The inspector
		/// therefore shows them at the end of the Mechanicus tab, not among the Necron effects.
		/// </summary>
		[TabGroup("Mechanicus")]
		public VFXFireballContainer fireballAttack;
		[TabGroup("Mechanicus")]
		public VFXFireballHitContainer fireballHit;

		#endregion

		#region Effects
		/// <summary>
		/// The Effects tab holds effects that are not tied to one weapon: damage types, buffs,
		/// impacts, grid highlights and markers.
		/// </summary>
		[TabGroup("Effects")]
		public VFXAreaVoidContainer areaVoid;
		[TabGroup("Effects")]
		public VFX noosphereTrigger;
		[TabGroup("Effects")]
		public VFX prayerUsed;
		[TabGroup("Effects")]
		public VFX bloodDamage;
		[TabGroup("Effects")]
		public VFX burnOverheat;
		[TabGroup("Effects")]
		public VFX cognitionUse;
		[TabGroup("Effects")]
		public VFX cognitionExtraction;
		[TabGroup("Effects")]
		public VFX cognitionExtractionAlone;
		[TabGroup("Effects")]
		public VFX cognitionRefill;
		[TabGroup("Effects")]
		public VFX electricDamage;
		[TabGroup("Effects")]
		public VFX fireDamage;
		[TabGroup("Effects")]
		public VFX acidDamage;
		[TabGroup("Effects")]
		public VFX genericBuffAdded;
		[TabGroup("Effects")]
		public VFX genericDebuffAdded;
		[TabGroup("Effects")]
		public VFX heal;
		[TabGroup("Effects")]
		public VFX phaseShifting;
		[TabGroup("Effects")]
		public VFX repairSparks;

		/// <summary>
		/// The three impact levels are separate fields rather than an array. Adding another level
		/// means adding another field.
		/// </summary>
		[TabGroup("Effects")]
		public VFX impactLvl1;
		[TabGroup("Effects")]
		public VFX impactLvl2;
		[TabGroup("Effects")]
		public VFX impactLvl3;
		[TabGroup("Effects")]
		public VFX impactDeformation;
		[TabGroup("Effects")]
		public VFX impactNecronMelee;
		[TabGroup("Effects")]
		public VFX impactNecronSpyder;
		[TabGroup("Effects")]
		public VFX spyderSpawnScarab;
		[TabGroup("Effects")]
		public VFX lychguardRageStart;
		[TabGroup("Effects")]
		public VFX impactKastelan;

		[TabGroup("Effects")]
		public VFX servoskullScanObject;
		[TabGroup("Effects")]
		public VFX spawnUnits;
		[TabGroup("Effects")]
		public VFX tauntArea;
		[TabGroup("Effects")]
		public VFX tauntAreaLoop;

		/// <summary>
		/// attackLine and attackLineWithoutDirection share the VFXAttackLine type. They differ only
		/// in the asset assigned to each.
		/// </summary>
		[TabGroup("Effects")]
		public VFXAttackLine attackLine;
		[TabGroup("Effects")]
		public VFXAttackLine attackLineWithoutDirection;
		[TabGroup("Effects")]
		public VFX attackDirection;
		[TabGroup("Effects")]
		public VFXDefensiveLine defensiveLine;

		[TabGroup("Effects")]
		public VFXPlatformPath platformPath;

		[TabGroup("Effects")]
		public VFX refractorShieldHit;

		/// <summary>
		/// Each highlight colour is its own asset rather than one effect with a colour parameter. A
		/// new colour needs a new field and a new asset.
		/// </summary>
		[TabGroup("Effects")]
		public VFX highlightGridNodeBlue;
		[TabGroup("Effects")]
		public VFX highlightGridNodeRed;
		[TabGroup("Effects")]
		public VFX highlightGridNodeTutoBlue;
		[TabGroup("Effects")]
		public VFX highlightGridNodeTutoRed;
		[TabGroup("Effects")]
		public VFX highlightGridNodeTutoOrange;
		[TabGroup("Effects")]
		public VFX highlightGridNodeScanGreen;

		[TabGroup("Effects")]
		public VFX necronDeathReviveState;
		[TabGroup("Effects")]
		public VFX necronArea;
		[TabGroup("Effects")]
		public VFX necronGeneratorIdle;
		/// <summary>
		/// The generator and Neftusk pillar lightning use dedicated container types, though they
		/// sit in the Effects tab rather than with the weapons.
		/// </summary>
		[TabGroup("Effects")]
		public VFXGeneratorLightningContainer necronGeneratorLightning;
		[TabGroup("Effects")]
		public VFXNeftuskPillarLightningContainer necronNeftuskPillarLightning;
		[TabGroup("Effects")]
		public VFX necronPropDestroyed;
		[TabGroup("Effects")]
		public VFX ctanFireballDestroyed;
		[TabGroup("Effects")]
		public VFX arrowDirection;
		[TabGroup("Effects")]
		public VFX forbiddenGridNode;
		[TabGroup("Effects")]
		public VFX highlightGridNodeOpportunity;
		[TabGroup("Effects")]
		public VFX highlightDestroyObjective;
		[TabGroup("Effects")]
		public VFX highlightGridNodeCollect;
		[TabGroup("Effects")]
		public VFX impactUbjao;
		[TabGroup("Effects")]
		public VFX impactSzaregon;
		[TabGroup("Effects")]
		public VFX agrolekhGlitches;
		[TabGroup("Effects")]
		public VFX impactLychgard;
		[TabGroup("Effects")]
		public VFX mhelobCognitionSteal;
		[TabGroup("Effects")]
		public VFX szaregonTeleportBegin;
		[TabGroup("Effects")]
		public VFX szaregonTeleportEnd;

		[TabGroup("Effects")]
		public VFX ctanFireballSpawn;

		/// <summary>
		/// This is the last field. A field added after it, before #endregion, lands in the Effects
		/// tab only if it carries its own TabGroup("Effects") attribute.
		/// </summary>
		[TabGroup("Effects")]
		public VFXCtanFireWave ctanFireWave;
		#endregion
	}
}
