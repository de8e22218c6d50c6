/*
 * Gives code typed access to the skill texts. Each static property of the nested Skill class
 * passes a constant "Skill/..." key to the outer class's Get and returns whatever string that call
 * yields. No state is kept here, so every read performs a fresh lookup and properties can be read
 * in any order. Most skills come as a Name and Desc pair, while other keys cover buffs and bare
 * combat action terms.
 */
namespace I2.Loc {
public static partial class ScriptLocalization {
	/// <summary>
	/// Properties are related only by naming convention and are listed in ordinal order by name,
	/// where digits sort before capitals and capitals before lower case. Nothing in the class ties
	/// a Name to its Desc, so callers choose each key themselves.
	/// </summary>
	public static class Skill {
		/// <summary>
		/// Reading AcidBuff calls Get("Skill/AcidBuff"). The "Skill/" prefix names the category,
		/// and the rest must equal the term name in the localization data character for character.
		/// </summary>
		public static string AcidBuff {
			get {
				return Get ("Skill/AcidBuff");
			}
		}
		/// <summary>
		/// The Desc-suffixed key is paired with AcidBuff by name only. The two are fetched by
		/// separate Get calls, so either can be read without the other.
		/// </summary>
		public static string AcidBuffDesc {
			get {
				return Get ("Skill/AcidBuffDesc");
			}
		}
		/// <summary>
		/// Here the pair uses Desc and Name suffixes rather than a bare name, the layout most
		/// skills in this class follow. The suffix is part of the key string handed to Get.
		/// </summary>
		public static string AgilityDesc {
			get {
				return Get ("Skill/AgilityDesc");
			}
		}
		public static string AgilityName {
			get {
				return Get ("Skill/AgilityName");
			}
		}
		/// <summary>
		/// Each getter repeats its key text literally rather than building it from the property
		/// name. A property and its key can therefore drift apart only if one is edited without the
		/// other.
		/// </summary>
		public static string AlphaPrimusDesc {
			get {
				return Get ("Skill/AlphaPrimusDesc");
			}
		}
		public static string AlphaPrimusName {
			get {
				return Get ("Skill/AlphaPrimusName");
			}
		}
		/// <summary>
		/// Entries without a Name or Desc suffix, such as ApplyBurn, are standalone terms. Their
		/// key is still "Skill/" followed by the property name.
		/// </summary>
		public static string ApplyBurn {
			get {
				return Get ("Skill/ApplyBurn");
			}
		}
		public static string ArmorBreakerDesc {
			get {
				return Get ("Skill/ArmorBreakerDesc");
			}
		}
		public static string ArmorBreakerName {
			get {
				return Get ("Skill/ArmorBreakerName");
			}
		}
		public static string AttackIgnoreArmor {
			get {
				return Get ("Skill/AttackIgnoreArmor");
			}
		}
		public static string AutoCriticalDesc {
			get {
				return Get ("Skill/AutoCriticalDesc");
			}
		}
		public static string AutoCriticalName {
			get {
				return Get ("Skill/AutoCriticalName");
			}
		}
		public static string AutoRepairDesc {
			get {
				return Get ("Skill/AutoRepairDesc");
			}
		}
		public static string AutoRepairName {
			get {
				return Get ("Skill/AutoRepairName");
			}
		}
		public static string BattleScoutDesc {
			get {
				return Get ("Skill/BattleScoutDesc");
			}
		}
		public static string BattleScoutName {
			get {
				return Get ("Skill/BattleScoutName");
			}
		}
		/// <summary>
		/// Numbered entries such as Benediction1 and Benediction2 are distinct keys. The digit is
		/// part of the term, so "Skill/Benediction1Desc" and "Skill/Benediction2Desc" resolve to
		/// separate texts.
		/// </summary>
		public static string Benediction1Desc {
			get {
				return Get ("Skill/Benediction1Desc");
			}
		}
		public static string Benediction1Name {
			get {
				return Get ("Skill/Benediction1Name");
			}
		}
		public static string Benediction2Desc {
			get {
				return Get ("Skill/Benediction2Desc");
			}
		}
		public static string Benediction2Name {
			get {
				return Get ("Skill/Benediction2Name");
			}
		}
		public static string Bless1Desc {
			get {
				return Get ("Skill/Bless1Desc");
			}
		}
		public static string Bless1Name {
			get {
				return Get ("Skill/Bless1Name");
			}
		}
		public static string Bless2Desc {
			get {
				return Get ("Skill/Bless2Desc");
			}
		}
		public static string Bless2Name {
			get {
				return Get ("Skill/Bless2Name");
			}
		}
		/// <summary>
		/// ArmorEner, ArmorPhys and Damage are carried inside the key string, and each of the three
		/// BlessBuff keys selects its own text.
		/// </summary>
		public static string BlessBuffArmorEnerDesc {
			get {
				return Get ("Skill/BlessBuffArmorEnerDesc");
			}
		}
		public static string BlessBuffArmorPhysDesc {
			get {
				return Get ("Skill/BlessBuffArmorPhysDesc");
			}
		}
		public static string BlessBuffDamageDesc {
			get {
				return Get ("Skill/BlessBuffDamageDesc");
			}
		}
		public static string BlessedWeaponsDesc {
			get {
				return Get ("Skill/BlessedWeaponsDesc");
			}
		}
		public static string BlessedWeaponsName {
			get {
				return Get ("Skill/BlessedWeaponsName");
			}
		}
		public static string BreacherplateDesc {
			get {
				return Get ("Skill/BreacherplateDesc");
			}
		}
		public static string BreacherplateName {
			get {
				return Get ("Skill/BreacherplateName");
			}
		}
		/// <summary>
		/// BurnBuff and BurnBuffDesc follow the AcidBuff layout: a bare key and the same key with
		/// Desc appended.
		/// </summary>
		public static string BurnBuff {
			get {
				return Get ("Skill/BurnBuff");
			}
		}
		public static string BurnBuffDesc {
			get {
				return Get ("Skill/BurnBuffDesc");
			}
		}
		public static string CarryStuffDesc {
			get {
				return Get ("Skill/CarryStuffDesc");
			}
		}
		public static string CarryStuffName {
			get {
				return Get ("Skill/CarryStuffName");
			}
		}
		public static string ChainTaserDesc {
			get {
				return Get ("Skill/ChainTaserDesc");
			}
		}
		public static string ChainTaserName {
			get {
				return Get ("Skill/ChainTaserName");
			}
		}
		public static string CollectCognition {
			get {
				return Get ("Skill/CollectCognition");
			}
		}
		/// <summary>
		/// Command1, Command2 and CommandFire sort in this order because ordinal comparison places
		/// digits before capital letters.
		/// </summary>
		public static string Command1Desc {
			get {
				return Get ("Skill/Command1Desc");
			}
		}
		public static string Command1Name {
			get {
				return Get ("Skill/Command1Name");
			}
		}
		public static string Command2Desc {
			get {
				return Get ("Skill/Command2Desc");
			}
		}
		public static string Command2Name {
			get {
				return Get ("Skill/Command2Name");
			}
		}
		public static string CommandFireDesc {
			get {
				return Get ("Skill/CommandFireDesc");
			}
		}
		public static string CommandFireName {
			get {
				return Get ("Skill/CommandFireName");
			}
		}
		/// <summary>
		/// Communion has one Name key but two Desc keys, CommunionKataphronDesc and
		/// CommunionTechpriestDesc, so the Name/Desc pairing here is not one to one.
		/// </summary>
		public static string CommunionKataphronDesc {
			get {
				return Get ("Skill/CommunionKataphronDesc");
			}
		}
		public static string CommunionName {
			get {
				return Get ("Skill/CommunionName");
			}
		}
		public static string CommunionTechpriestDesc {
			get {
				return Get ("Skill/CommunionTechpriestDesc");
			}
		}
		public static string CriticalShotDesc {
			get {
				return Get ("Skill/CriticalShotDesc");
			}
		}
		public static string CriticalShotName {
			get {
				return Get ("Skill/CriticalShotName");
			}
		}
		public static string CrushingBlowDesc {
			get {
				return Get ("Skill/CrushingBlowDesc");
			}
		}
		public static string CrushingBlowName {
			get {
				return Get ("Skill/CrushingBlowName");
			}
		}
		public static string DeadAnalyticsDesc {
			get {
				return Get ("Skill/DeadAnalyticsDesc");
			}
		}
		public static string DeadAnalyticsName {
			get {
				return Get ("Skill/DeadAnalyticsName");
			}
		}
		public static string DeadScanDesc {
			get {
				return Get ("Skill/DeadScanDesc");
			}
		}
		public static string DeadScanName {
			get {
				return Get ("Skill/DeadScanName");
			}
		}
		/// <summary>
		/// The Deal... keys vary by damage kind (Energetic, Health or Physical) and by targeting
		/// (single, multiple, nearest, farthest, area or chained). Each combination is its own
		/// term, so a new combination means a new property with its own key.
		/// </summary>
		public static string DealEnergeticDamageFarthestTarget {
			get {
				return Get ("Skill/DealEnergeticDamageFarthestTarget");
			}
		}
		public static string DealEnergeticDamageInArea {
			get {
				return Get ("Skill/DealEnergeticDamageInArea");
			}
		}
		public static string DealEnergeticDamageMultipleTarget {
			get {
				return Get ("Skill/DealEnergeticDamageMultipleTarget");
			}
		}
		public static string DealEnergeticDamageNearestTarget {
			get {
				return Get ("Skill/DealEnergeticDamageNearestTarget");
			}
		}
		public static string DealEnergeticDamageSingleTarget {
			get {
				return Get ("Skill/DealEnergeticDamageSingleTarget");
			}
		}
		public static string DealEnergeticDamageToChainedTargets {
			get {
				return Get ("Skill/DealEnergeticDamageToChainedTargets");
			}
		}
		/// <summary>
		/// The Health keys follow the same Deal, kind, Damage, target layout as the Energetic and
		/// Physical groups around them.
		/// </summary>
		public static string DealHealthDamageMultipleTarget {
			get {
				return Get ("Skill/DealHealthDamageMultipleTarget");
			}
		}
		public static string DealHealthDamageSingleTarget {
			get {
				return Get ("Skill/DealHealthDamageSingleTarget");
			}
		}
		public static string DealPhysicalDamageInArea {
			get {
				return Get ("Skill/DealPhysicalDamageInArea");
			}
		}
		public static string DealPhysicalDamageMultipleTarget {
			get {
				return Get ("Skill/DealPhysicalDamageMultipleTarget");
			}
		}
		public static string DealPhysicalDamageSingleTarget {
			get {
				return Get ("Skill/DealPhysicalDamageSingleTarget");
			}
		}
		public static string DealPhysicalDamageToChainedTargets {
			get {
				return Get ("Skill/DealPhysicalDamageToChainedTargets");
			}
		}
		/// <summary>
		/// DefenseProtocol has three keys that differ only in their Buff, Desc and Name suffixes,
		/// and each is looked up independently.
		/// </summary>
		public static string DefenseProtocolBuff {
			get {
				return Get ("Skill/DefenseProtocolBuff");
			}
		}
		public static string DefenseProtocolDesc {
			get {
				return Get ("Skill/DefenseProtocolDesc");
			}
		}
		public static string DefenseProtocolName {
			get {
				return Get ("Skill/DefenseProtocolName");
			}
		}
		/// <summary>
		/// DefensiveMatrix uses Base, Buff and Name suffixes. Base is a suffix like any other and
		/// is passed unchanged inside the key.
		/// </summary>
		public static string DefensiveMatrixBase {
			get {
				return Get ("Skill/DefensiveMatrixBase");
			}
		}
		public static string DefensiveMatrixBuff {
			get {
				return Get ("Skill/DefensiveMatrixBuff");
			}
		}
		public static string DefensiveMatrixName {
			get {
				return Get ("Skill/DefensiveMatrixName");
			}
		}
		/// <summary>
		/// DestroyArmor is a bare term with no suffix. Like every getter here, it returns the
		/// result of Get directly, with no checks or fallback of its own.
		/// </summary>
		public static string DestroyArmor {
			get {
				return Get ("Skill/DestroyArmor");
			}
		}
		public static string DisableShotDesc {
			get {
				return Get ("Skill/DisableShotDesc");
			}
		}
		public static string DisableShotName {
			get {
				return Get ("Skill/DisableShotName");
			}
		}
		public static string ElectricGeneratorBuff {
			get {
				return Get ("Skill/ElectricGeneratorBuff");
			}
		}
		public static string ElectricGeneratorDesc {
			get {
				return Get ("Skill/ElectricGeneratorDesc");
			}
		}
		public static string EnhancedAnalyticsDesc {
			get {
				return Get ("Skill/EnhancedAnalyticsDesc");
			}
		}
		public static string EnhancedAnalyticsName {
			get {
				return Get ("Skill/EnhancedAnalyticsName");
			}
		}
		public static string EnhancedRepairDesc {
			get {
				return Get ("Skill/EnhancedRepairDesc");
			}
		}
		public static string EnhancedRepairName {
			get {
				return Get ("Skill/EnhancedRepairName");
			}
		}
		public static string EnhancedSanctusCanisterDesc {
			get {
				return Get ("Skill/EnhancedSanctusCanisterDesc");
			}
		}
		public static string EnhancedSanctusCanisterName {
			get {
				return Get ("Skill/EnhancedSanctusCanisterName");
			}
		}
		public static string EnhancedWeaponsDesc {
			get {
				return Get ("Skill/EnhancedWeaponsDesc");
			}
		}
		public static string EnhancedWeaponsName {
			get {
				return Get ("Skill/EnhancedWeaponsName");
			}
		}
		public static string EscapeDesc {
			get {
				return Get ("Skill/EscapeDesc");
			}
		}
		public static string EscapeName {
			get {
				return Get ("Skill/EscapeName");
			}
		}
		/// <summary>
		/// EscapeSkitariiDesc shares the EscapeName key with EscapeDesc. The Skitarii part only
		/// changes the string passed to Get.
		/// </summary>
		public static string EscapeSkitariiDesc {
			get {
				return Get ("Skill/EscapeSkitariiDesc");
			}
		}
		public static string FastXPDesc {
			get {
				return Get ("Skill/FastXPDesc");
			}
		}
		public static string FastXPName {
			get {
				return Get ("Skill/FastXPName");
			}
		}
		public static string FleshProtocolsDesc {
			get {
				return Get ("Skill/FleshProtocolsDesc");
			}
		}
		public static string FleshProtocolsName {
			get {
				return Get ("Skill/FleshProtocolsName");
			}
		}
		/// <summary>
		/// HealHP is read the same way as every other property: a constant key, one call to Get,
		/// and that result returned.
		/// </summary>
		public static string HealHP {
			get {
				return Get ("Skill/HealHP");
			}
		}
		public static string MeleeProtocolDesc {
			get {
				return Get ("Skill/MeleeProtocolDesc");
			}
		}
		public static string MeleeProtocolName {
			get {
				return Get ("Skill/MeleeProtocolName");
			}
		}
		/// <summary>
		/// As with every entry, the key text copies the property name. Any rename must therefore be
		/// applied to both the property and the stored term together.
		/// </summary>
		public static string MovementReduiceBuff {
			get {
				return Get ("Skill/MovementReduiceBuff");
			}
		}
		public static string MovementReduiceBuffDesc {
			get {
				return Get ("Skill/MovementReduiceBuffDesc");
			}
		}
		public static string MultiAttackDesc {
			get {
				return Get ("Skill/MultiAttackDesc");
			}
		}
		public static string MultiAttackName {
			get {
				return Get ("Skill/MultiAttackName");
			}
		}
		public static string MultiTaskDesc {
			get {
				return Get ("Skill/MultiTaskDesc");
			}
		}
		public static string MultiTaskName {
			get {
				return Get ("Skill/MultiTaskName");
			}
		}
		/// <summary>
		/// OpportunityAttack and the Perform... entries below are bare action terms rather than
		/// Name/Desc pairs.
		/// </summary>
		public static string OpportunityAttack {
			get {
				return Get ("Skill/OpportunityAttack");
			}
		}
		public static string OptimizationOfBattlefieldBuff {
			get {
				return Get ("Skill/OptimizationOfBattlefieldBuff");
			}
		}
		public static string OptimizationOfBattlefieldDesc {
			get {
				return Get ("Skill/OptimizationOfBattlefieldDesc");
			}
		}
		public static string OptimizationOfBattlefieldName {
			get {
				return Get ("Skill/OptimizationOfBattlefieldName");
			}
		}
		public static string OverzealousDesc {
			get {
				return Get ("Skill/OverzealousDesc");
			}
		}
		public static string OverzealousName {
			get {
				return Get ("Skill/OverzealousName");
			}
		}
		public static string PactOfMachineDesc {
			get {
				return Get ("Skill/PactOfMachineDesc");
			}
		}
		public static string PactOfMachineName {
			get {
				return Get ("Skill/PactOfMachineName");
			}
		}
		public static string ParalizeDesc {
			get {
				return Get ("Skill/ParalizeDesc");
			}
		}
		public static string ParalizeName {
			get {
				return Get ("Skill/ParalizeName");
			}
		}
		/// <summary>
		/// PerformMeleeAttack and PerformRangeAttack are the base keys. The entries that follow
		/// append a pattern such as BoltChain or FireConePattern, and each of those is a separate
		/// term.
		/// </summary>
		public static string PerformMeleeAttack {
			get {
				return Get ("Skill/PerformMeleeAttack");
			}
		}
		public static string PerformMeleeAttackBoltChain {
			get {
				return Get ("Skill/PerformMeleeAttackBoltChain");
			}
		}
		public static string PerformRangeAttack {
			get {
				return Get ("Skill/PerformRangeAttack");
			}
		}
		public static string PerformRangeAttackBoltChain {
			get {
				return Get ("Skill/PerformRangeAttackBoltChain");
			}
		}
		/// <summary>
		/// The area, cone, circle and straight-line variants are told apart only by their key text.
		/// Get receives the whole string, for example
		/// "Skill/PerformRangeAttackCircleAreaThroughAll".
		/// </summary>
		public static string PerformRangeAttackCircleAreaThroughAll {
			get {
				return Get ("Skill/PerformRangeAttackCircleAreaThroughAll");
			}
		}
		public static string PerformRangeAttackFireCirclePattern {
			get {
				return Get ("Skill/PerformRangeAttackFireCirclePattern");
			}
		}
		public static string PerformRangeAttackFireConePattern {
			get {
				return Get ("Skill/PerformRangeAttackFireConePattern");
			}
		}
		public static string PerformRangeAttackProjectilesConePattern {
			get {
				return Get ("Skill/PerformRangeAttackProjectilesConePattern");
			}
		}
		public static string PerformRangeAttackStraightLineThroughAll {
			get {
				return Get ("Skill/PerformRangeAttackStraightLineThroughAll");
			}
		}
		/// <summary>
		/// Every key in this class equals its property name, and property names are unique. No two
		/// properties therefore read the same term.
		/// </summary>
		public static string PerformRangeAttackStraightLineThroughTargets {
			get {
				return Get ("Skill/PerformRangeAttackStraightLineThroughTargets");
			}
		}
		/// <summary>
		/// PlasmaPowerCell, like ElectricGenerator and Spotlight, pairs a Buff key with a Desc key
		/// rather than with a Name key.
		/// </summary>
		public static string PlasmaPowerCellBuff {
			get {
				return Get ("Skill/PlasmaPowerCellBuff");
			}
		}
		public static string PlasmaPowerCellDesc {
			get {
				return Get ("Skill/PlasmaPowerCellDesc");
			}
		}
		/// <summary>
		/// ProvocationName is read like the other Name keys. Pairing it with any description is
		/// left to the caller.
		/// </summary>
		public static string ProvocationName {
			get {
				return Get ("Skill/ProvocationName");
			}
		}
		public static string PushbackEffect {
			get {
				return Get ("Skill/PushbackEffect");
			}
		}
		public static string RangeEffect {
			get {
				return Get ("Skill/RangeEffect");
			}
		}
		public static string RapidFireDesc {
			get {
				return Get ("Skill/RapidFireDesc");
			}
		}
		public static string RapidFireName {
			get {
				return Get ("Skill/RapidFireName");
			}
		}
		/// <summary>
		/// Refractor_Field_Absorb keeps its underscores in both the property name and the key. The
		/// key must stay identical to the stored term, so the underscores cannot be dropped from
		/// the string.
		/// </summary>
		public static string Refractor_Field_Absorb {
			get {
				return Get ("Skill/Refractor_Field_Absorb");
			}
		}
		public static string ReinforcementDesc {
			get {
				return Get ("Skill/ReinforcementDesc");
			}
		}
		public static string ReinforcementName {
			get {
				return Get ("Skill/ReinforcementName");
			}
		}
		public static string ResistanceDesc {
			get {
				return Get ("Skill/ResistanceDesc");
			}
		}
		public static string ResistanceName {
			get {
				return Get ("Skill/ResistanceName");
			}
		}
		/// <summary>
		/// RevealTargetInformations and ScanArea are bare action terms, read the same way as the
		/// Perform... entries.
		/// </summary>
		public static string RevealTargetInformations {
			get {
				return Get ("Skill/RevealTargetInformations");
			}
		}
		public static string ScanArea {
			get {
				return Get ("Skill/ScanArea");
			}
		}
		public static string ScoutShotDesc {
			get {
				return Get ("Skill/ScoutShotDesc");
			}
		}
		public static string ScoutShotName {
			get {
				return Get ("Skill/ScoutShotName");
			}
		}
		/// <summary>
		/// The ServoSkull... entries with a capital S sort before the Servoskull... ones because
		/// ordinal comparison puts 'S' before 's'. The two spellings are distinct keys.
		/// </summary>
		public static string ServoSkullBaseExtract {
			get {
				return Get ("Skill/ServoSkullBaseExtract");
			}
		}
		public static string ServoSkullBaseScan {
			get {
				return Get ("Skill/ServoSkullBaseScan");
			}
		}
		public static string ServoSkullMoveFollow {
			get {
				return Get ("Skill/ServoSkullMoveFollow");
			}
		}
		/// <summary>
		/// Each Servoskull ability is a Name/Desc pair. Attack, Extract, Repair, TPBuff and
		/// TroopBuff are the distinguishing middle parts of the keys.
		/// </summary>
		public static string ServoskullAttackDesc {
			get {
				return Get ("Skill/ServoskullAttackDesc");
			}
		}
		public static string ServoskullAttackName {
			get {
				return Get ("Skill/ServoskullAttackName");
			}
		}
		public static string ServoskullExtractDesc {
			get {
				return Get ("Skill/ServoskullExtractDesc");
			}
		}
		public static string ServoskullExtractName {
			get {
				return Get ("Skill/ServoskullExtractName");
			}
		}
		public static string ServoskullRepairDesc {
			get {
				return Get ("Skill/ServoskullRepairDesc");
			}
		}
		public static string ServoskullRepairName {
			get {
				return Get ("Skill/ServoskullRepairName");
			}
		}
		public static string ServoskullTPBuffDesc {
			get {
				return Get ("Skill/ServoskullTPBuffDesc");
			}
		}
		public static string ServoskullTPBuffName {
			get {
				return Get ("Skill/ServoskullTPBuffName");
			}
		}
		public static string ServoskullTroopBuffDesc {
			get {
				return Get ("Skill/ServoskullTroopBuffDesc");
			}
		}
		public static string ServoskullTroopBuffName {
			get {
				return Get ("Skill/ServoskullTroopBuffName");
			}
		}
		public static string SpotlightBuff {
			get {
				return Get ("Skill/SpotlightBuff");
			}
		}
		public static string SpotlightDesc {
			get {
				return Get ("Skill/SpotlightDesc");
			}
		}
		/// <summary>
		/// StimulateAllDesc, StimulateOwnerDesc and StimulateSelectDesc are three Desc keys with no
		/// shared Name key among these properties.
		/// </summary>
		public static string StimulateAllDesc {
			get {
				return Get ("Skill/StimulateAllDesc");
			}
		}
		public static string StimulateOwnerDesc {
			get {
				return Get ("Skill/StimulateOwnerDesc");
			}
		}
		public static string StimulateSelectDesc {
			get {
				return Get ("Skill/StimulateSelectDesc");
			}
		}
		public static string StudyOfPainDesc {
			get {
				return Get ("Skill/StudyOfPainDesc");
			}
		}
		public static string StudyOfPainName {
			get {
				return Get ("Skill/StudyOfPainName");
			}
		}
		public static string TravellerDesc {
			get {
				return Get ("Skill/TravellerDesc");
			}
		}
		public static string TravellerName {
			get {
				return Get ("Skill/TravellerName");
			}
		}
		/// <summary>
		/// TroopsBuff1 and TroopsBuff2 follow the numbered layout of Bless and Command, with each
		/// tier having its own Name and Desc.
		/// </summary>
		public static string TroopsBuff1Desc {
			get {
				return Get ("Skill/TroopsBuff1Desc");
			}
		}
		public static string TroopsBuff1Name {
			get {
				return Get ("Skill/TroopsBuff1Name");
			}
		}
		public static string TroopsBuff2Desc {
			get {
				return Get ("Skill/TroopsBuff2Desc");
			}
		}
		public static string TroopsBuff2Name {
			get {
				return Get ("Skill/TroopsBuff2Name");
			}
		}
		public static string XenoTechDesc {
			get {
				return Get ("Skill/XenoTechDesc");
			}
		}
		/// <summary>
		/// The last entry reads its key like every other getter. Results are never stored here, so
		/// a caller that wants a value fixed at one moment must keep the returned string itself.
		/// </summary>
		public static string XenoTechName {
			get {
				return Get ("Skill/XenoTechName");
			}
		}
	}
}
}
