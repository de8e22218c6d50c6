/*
 * Turns fixed term keys into display text through static read-only string properties, grouped into
 * a UI class for interface labels and a Units class for unit names and dialog lines. Each getter
 * passes one literal key to ScriptLocalization.Get and returns the result. The key is the
 * category, a slash, and then the property name. All getters in both classes pass the same six
 * trailing arguments (true, 0, true, false, null, null), so they differ only in the key. Nothing
 * is cached or shared between properties: every read runs a new lookup, and the properties can be
 * read in any order.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class UI
		{
			/// <summary>
			/// The key sent to Get is this literal string, not the C# identifier. Renaming the
			/// property leaves the lookup unchanged, while editing the string makes the property
			/// read a different entry. The trailing options match on every line of both classes, so
			/// changing them on one line would make that one string behave unlike all the others.
			/// </summary>
			public static string RwdAwakeningResetDescription { get { return ScriptLocalization.Get ("UI/RwdAwakeningResetDescription", true, 0, true, false, null, null); } }
			/// <summary>
			/// Description and Label keys for the same reward sit next to each other with
			/// Description first. The names are listed in ordinal character-code order, and 'D'
			/// (68) comes before 'L' (76). Adding a new pair in that order keeps the list
			/// searchable by position.
			/// </summary>
			public static string RwdAwakeningResetLabel { get { return ScriptLocalization.Get ("UI/RwdAwakeningResetLabel", true, 0, true, false, null, null); } }
			public static string RwdBlueprintDescription { get { return ScriptLocalization.Get ("UI/RwdBlueprintDescription", true, 0, true, false, null, null); } }
			public static string RwdBlueprintLabel { get { return ScriptLocalization.Get ("UI/RwdBlueprintLabel", true, 0, true, false, null, null); } }
			public static string RwdCanticleDescription { get { return ScriptLocalization.Get ("UI/RwdCanticleDescription", true, 0, true, false, null, null); } }
			public static string RwdCanticleLabel { get { return ScriptLocalization.Get ("UI/RwdCanticleLabel", true, 0, true, false, null, null); } }
			public static string RwdCartographyDescription { get { return ScriptLocalization.Get ("UI/RwdCartographyDescription", true, 0, true, false, null, null); } }
			public static string RwdCartographyLabel { get { return ScriptLocalization.Get ("UI/RwdCartographyLabel", true, 0, true, false, null, null); } }
			/// <summary>
			/// This Description key sorts after RwdCartographyLabel because the names first differ
			/// at "Label" versus "Neighbors", and 'L' comes before 'N'. No
			/// RwdCartographyNeighborsLabel property is declared beside it.
			/// </summary>
			public static string RwdCartographyNeighborsDescription { get { return ScriptLocalization.Get ("UI/RwdCartographyNeighborsDescription", true, 0, true, false, null, null); } }
			public static string RwdCognitionGainDescription { get { return ScriptLocalization.Get ("UI/RwdCognitionGainDescription", true, 0, true, false, null, null); } }
			public static string RwdCognitionGainLabel { get { return ScriptLocalization.Get ("UI/RwdCognitionGainLabel", true, 0, true, false, null, null); } }
			public static string RwdCognitionLoseDescription { get { return ScriptLocalization.Get ("UI/RwdCognitionLoseDescription", true, 0, true, false, null, null); } }
			public static string RwdCognitionLoseLabel { get { return ScriptLocalization.Get ("UI/RwdCognitionLoseLabel", true, 0, true, false, null, null); } }
			/// <summary>
			/// RwdDamageAll comes before RwdDamage because, after the shared text "RwdDamage", the
			/// next characters are 'A' and 'D'. RwdHealAll and RwdHeal below are ordered the same
			/// way.
			/// </summary>
			public static string RwdDamageAllDescription { get { return ScriptLocalization.Get ("UI/RwdDamageAllDescription", true, 0, true, false, null, null); } }
			public static string RwdDamageAllLabel { get { return ScriptLocalization.Get ("UI/RwdDamageAllLabel", true, 0, true, false, null, null); } }
			public static string RwdDamageDescription { get { return ScriptLocalization.Get ("UI/RwdDamageDescription", true, 0, true, false, null, null); } }
			public static string RwdDamageLabel { get { return ScriptLocalization.Get ("UI/RwdDamageLabel", true, 0, true, false, null, null); } }
			/// <summary>
			/// RwdData follows every RwdDamage entry because "Dam" and "Dat" first differ at 'm'
			/// (109) versus 't' (116).
			/// </summary>
			public static string RwdDataDescription { get { return ScriptLocalization.Get ("UI/RwdDataDescription", true, 0, true, false, null, null); } }
			public static string RwdDataLabel { get { return ScriptLocalization.Get ("UI/RwdDataLabel", true, 0, true, false, null, null); } }
			public static string RwdHealAllDescription { get { return ScriptLocalization.Get ("UI/RwdHealAllDescription", true, 0, true, false, null, null); } }
			public static string RwdHealAllLabel { get { return ScriptLocalization.Get ("UI/RwdHealAllLabel", true, 0, true, false, null, null); } }
			public static string RwdHealDescription { get { return ScriptLocalization.Get ("UI/RwdHealDescription", true, 0, true, false, null, null); } }
			public static string RwdHealLabel { get { return ScriptLocalization.Get ("UI/RwdHealLabel", true, 0, true, false, null, null); } }
			/// <summary>
			/// Decrease and Increase are separate keys with separate properties. Neither key holds
			/// a number, so any amount shown with this text has to come from the caller.
			/// </summary>
			public static string RwdInitiativeDecreaseDescription { get { return ScriptLocalization.Get ("UI/RwdInitiativeDecreaseDescription", true, 0, true, false, null, null); } }
			public static string RwdInitiativeDecreaseLabel { get { return ScriptLocalization.Get ("UI/RwdInitiativeDecreaseLabel", true, 0, true, false, null, null); } }
			public static string RwdInitiativeIncreaseDescription { get { return ScriptLocalization.Get ("UI/RwdInitiativeIncreaseDescription", true, 0, true, false, null, null); } }
			public static string RwdInitiativeIncreaseLabel { get { return ScriptLocalization.Get ("UI/RwdInitiativeIncreaseLabel", true, 0, true, false, null, null); } }
			/// <summary>
			/// RwdXpLabel has only a Label key; no RwdXpDescription property is declared next to
			/// it.
			/// </summary>
			public static string RwdXpLabel { get { return ScriptLocalization.Get ("UI/RwdXpLabel", true, 0, true, false, null, null); } }
			/// <summary>
			/// "UI/SkillInfoRange" and "UI/SkillInfo_Range" (further down) are two different key
			/// strings, so text stored under one is never returned through the other. This one
			/// sorts ahead of the whole SkillInfo_ group because 'R' (82) has a lower character
			/// code than '_' (95).
			/// </summary>
			public static string SkillInfoRange { get { return ScriptLocalization.Get ("UI/SkillInfoRange", true, 0, true, false, null, null); } }
			public static string SkillInfo_Cooldown { get { return ScriptLocalization.Get ("UI/SkillInfo_Cooldown", true, 0, true, false, null, null); } }
			public static string SkillInfo_Critical { get { return ScriptLocalization.Get ("UI/SkillInfo_Critical", true, 0, true, false, null, null); } }
			public static string SkillInfo_Damage { get { return ScriptLocalization.Get ("UI/SkillInfo_Damage", true, 0, true, false, null, null); } }
			public static string SkillInfo_Damage_Area { get { return ScriptLocalization.Get ("UI/SkillInfo_Damage_Area", true, 0, true, false, null, null); } }
			public static string SkillInfo_Heal { get { return ScriptLocalization.Get ("UI/SkillInfo_Heal", true, 0, true, false, null, null); } }
			public static string SkillInfo_Radius { get { return ScriptLocalization.Get ("UI/SkillInfo_Radius", true, 0, true, false, null, null); } }
			/// <summary>
			/// This is the underscore form of the key, distinct from SkillInfoRange above. Choosing
			/// which property to read decides which stored entry appears.
			/// </summary>
			public static string SkillInfo_Range { get { return ScriptLocalization.Get ("UI/SkillInfo_Range", true, 0, true, false, null, null); } }
			public static string SkillInfo_Use { get { return ScriptLocalization.Get ("UI/SkillInfo_Use", true, 0, true, false, null, null); } }
			/// <summary>
			/// Each read of StartBattle, like every property here, calls Get again because no field
			/// holds the result. A string that a caller reads once and keeps will not change when
			/// Get would later return different text. The caller must read the property again to
			/// see the new value.
			/// </summary>
			public static string StartBattle { get { return ScriptLocalization.Get ("UI/StartBattle", true, 0, true, false, null, null); } }
			/// <summary>
			/// Stat_ArmorBroken_Name follows StartBattle because "Star" and "Stat" differ at 'r'
			/// versus 't'. It precedes the Stat_Attribute group because "Stat_Ar" and "Stat_At"
			/// differ the same way.
			/// </summary>
			public static string Stat_ArmorBroken_Name { get { return ScriptLocalization.Get ("UI/Stat_ArmorBroken_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// The Stat_Attribute keys have no "_Name" suffix, while the Stat_..._Name keys below
			/// do. The suffix is part of the string sent to Get, so each key must be written
			/// exactly as shown.
			/// </summary>
			public static string Stat_AttributeArmorEnergeticMax { get { return ScriptLocalization.Get ("UI/Stat_AttributeArmorEnergeticMax", true, 0, true, false, null, null); } }
			public static string Stat_AttributeArmorPhysicalMax { get { return ScriptLocalization.Get ("UI/Stat_AttributeArmorPhysicalMax", true, 0, true, false, null, null); } }
			public static string Stat_AttributeCritical { get { return ScriptLocalization.Get ("UI/Stat_AttributeCritical", true, 0, true, false, null, null); } }
			public static string Stat_AttributeDamage { get { return ScriptLocalization.Get ("UI/Stat_AttributeDamage", true, 0, true, false, null, null); } }
			public static string Stat_AttributeDodge { get { return ScriptLocalization.Get ("UI/Stat_AttributeDodge", true, 0, true, false, null, null); } }
			public static string Stat_AttributeHPMax { get { return ScriptLocalization.Get ("UI/Stat_AttributeHPMax", true, 0, true, false, null, null); } }
			public static string Stat_AttributeInitiative { get { return ScriptLocalization.Get ("UI/Stat_AttributeInitiative", true, 0, true, false, null, null); } }
			public static string Stat_AttributeMovementRangeMax { get { return ScriptLocalization.Get ("UI/Stat_AttributeMovementRangeMax", true, 0, true, false, null, null); } }
			public static string Stat_AttributePiercing { get { return ScriptLocalization.Get ("UI/Stat_AttributePiercing", true, 0, true, false, null, null); } }
			/// <summary>
			/// The key sent is exactly "UI/Stat_AugmentsEquiped_Name", letter for letter. It sorts
			/// after the Stat_Attribute group because "Att" and "Aug" differ at 't' versus 'u'.
			/// </summary>
			public static string Stat_AugmentsEquiped_Name { get { return ScriptLocalization.Get ("UI/Stat_AugmentsEquiped_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// Stat_CPExtracted_Name comes before Stat_CriticalDealt_Name because uppercase 'P'
			/// (80) has a lower code than lowercase 'r' (114). The ordering is by case-sensitive
			/// character code, not alphabetical by dictionary rules.
			/// </summary>
			public static string Stat_CPExtracted_Name { get { return ScriptLocalization.Get ("UI/Stat_CPExtracted_Name", true, 0, true, false, null, null); } }
			public static string Stat_CriticalDealt_Name { get { return ScriptLocalization.Get ("UI/Stat_CriticalDealt_Name", true, 0, true, false, null, null); } }
			public static string Stat_DamageDealt_Name { get { return ScriptLocalization.Get ("UI/Stat_DamageDealt_Name", true, 0, true, false, null, null); } }
			public static string Stat_DamageSuffered_Name { get { return ScriptLocalization.Get ("UI/Stat_DamageSuffered_Name", true, 0, true, false, null, null); } }
			public static string Stat_Death_Name { get { return ScriptLocalization.Get ("UI/Stat_Death_Name", true, 0, true, false, null, null); } }
			public static string Stat_Deployments_Name { get { return ScriptLocalization.Get ("UI/Stat_Deployments_Name", true, 0, true, false, null, null); } }
			public static string Stat_Dodge_Name { get { return ScriptLocalization.Get ("UI/Stat_Dodge_Name", true, 0, true, false, null, null); } }
			public static string Stat_EnemiesKilled_Name { get { return ScriptLocalization.Get ("UI/Stat_EnemiesKilled_Name", true, 0, true, false, null, null); } }
			public static string Stat_EnemiesScanned_Name { get { return ScriptLocalization.Get ("UI/Stat_EnemiesScanned_Name", true, 0, true, false, null, null); } }
			public static string Stat_Foot_Name { get { return ScriptLocalization.Get ("UI/Stat_Foot_Name", true, 0, true, false, null, null); } }
			public static string Stat_Repair_Name { get { return ScriptLocalization.Get ("UI/Stat_Repair_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// TacticalPointValue opens the T group because 'a' precedes 'e' in "Ta" versus "Te".
			/// </summary>
			public static string TacticalPointValue { get { return ScriptLocalization.Get ("UI/TacticalPointValue", true, 0, true, false, null, null); } }
			/// <summary>
			/// The four TechShip keys are plain terms. Any amount or count shown alongside them is
			/// not part of the lookup here.
			/// </summary>
			public static string TechShipAdditionalDeployment { get { return ScriptLocalization.Get ("UI/TechShipAdditionalDeployment", true, 0, true, false, null, null); } }
			public static string TechShipAdditionalTechpriest { get { return ScriptLocalization.Get ("UI/TechShipAdditionalTechpriest", true, 0, true, false, null, null); } }
			public static string TechShipCognitionGaugeSize { get { return ScriptLocalization.Get ("UI/TechShipCognitionGaugeSize", true, 0, true, false, null, null); } }
			public static string TechShipReduceTroopDeployment { get { return ScriptLocalization.Get ("UI/TechShipReduceTroopDeployment", true, 0, true, false, null, null); } }
			/// <summary>
			/// TimelineNewTurn and TimelineReinforcement come before TitleGaugeAwakening because
			/// "Tim" and "Tit" differ at 'm' versus 't'.
			/// </summary>
			public static string TimelineNewTurn { get { return ScriptLocalization.Get ("UI/TimelineNewTurn", true, 0, true, false, null, null); } }
			public static string TimelineReinforcement { get { return ScriptLocalization.Get ("UI/TimelineReinforcement", true, 0, true, false, null, null); } }
			public static string TitleGaugeAwakening { get { return ScriptLocalization.Get ("UI/TitleGaugeAwakening", true, 0, true, false, null, null); } }
			public static string WindowNecronAwakeningTitle { get { return ScriptLocalization.Get ("UI/WindowNecronAwakeningTitle", true, 0, true, false, null, null); } }
			/// <summary>
			/// Yes is the last UI property. Like every getter here, it returns whatever Get yields
			/// without any check or fallback, so an empty or null result reaches the caller
			/// unchanged.
			/// </summary>
			public static string Yes { get { return ScriptLocalization.Get ("UI/Yes", true, 0, true, false, null, null); } }
		}

		public static partial class Units
		{
			/// <summary>
			/// The Units getters use the same pattern with the "Units/" prefix and the same six
			/// trailing arguments. The prefix is written into each literal rather than taken from
			/// the enclosing class, so moving a property between UI and Units also needs its prefix
			/// edited.
			/// </summary>
			public static string CanoptekAcanthriteStartDialog1 { get { return ScriptLocalization.Get ("Units/CanoptekAcanthriteStartDialog1", true, 0, true, false, null, null); } }
			public static string CanoptekAcanthriteStartDialog2 { get { return ScriptLocalization.Get ("Units/CanoptekAcanthriteStartDialog2", true, 0, true, false, null, null); } }
			public static string CanoptekAcanthriteStartDialog3 { get { return ScriptLocalization.Get ("Units/CanoptekAcanthriteStartDialog3", true, 0, true, false, null, null); } }
			public static string CanoptekAcanthriteStartDialog4 { get { return ScriptLocalization.Get ("Units/CanoptekAcanthriteStartDialog4", true, 0, true, false, null, null); } }
			public static string CanoptekAcanthriteStartDialog5 { get { return ScriptLocalization.Get ("Units/CanoptekAcanthriteStartDialog5", true, 0, true, false, null, null); } }
			/// <summary>
			/// CanoptekScarabs is a name key, and its dialog keys extend the same stem with
			/// "StartDialog" and a number. Its ten dialog lines follow directly below it.
			/// </summary>
			public static string CanoptekScarabs { get { return ScriptLocalization.Get ("Units/CanoptekScarabs", true, 0, true, false, null, null); } }
			public static string CanoptekScarabsStartDialog1 { get { return ScriptLocalization.Get ("Units/CanoptekScarabsStartDialog1", true, 0, true, false, null, null); } }
			/// <summary>
			/// Dialog10 sits between Dialog1 and Dialog2 because the comparison stops at the first
			/// differing character: '1' (49) is lower than '2' (50). The ten scarab lines therefore
			/// run 1, 10, 2, 3 through 9, so a property's place in the list does not match its
			/// number.
			/// </summary>
			public static string CanoptekScarabsStartDialog10 { get { return ScriptLocalization.Get ("Units/CanoptekScarabsStartDialog10", true, 0, true, false, null, null); } }
			public static string CanoptekScarabsStartDialog2 { get { return ScriptLocalization.Get ("Units/CanoptekScarabsStartDialog2", true, 0, true, false, null, null); } }
			public static string CanoptekScarabsStartDialog3 { get { return ScriptLocalization.Get ("Units/CanoptekScarabsStartDialog3", true, 0, true, false, null, null); } }
			public static string CanoptekScarabsStartDialog4 { get { return ScriptLocalization.Get ("Units/CanoptekScarabsStartDialog4", true, 0, true, false, null, null); } }
			public static string CanoptekScarabsStartDialog5 { get { return ScriptLocalization.Get ("Units/CanoptekScarabsStartDialog5", true, 0, true, false, null, null); } }
			public static string CanoptekScarabsStartDialog6 { get { return ScriptLocalization.Get ("Units/CanoptekScarabsStartDialog6", true, 0, true, false, null, null); } }
			public static string CanoptekScarabsStartDialog7 { get { return ScriptLocalization.Get ("Units/CanoptekScarabsStartDialog7", true, 0, true, false, null, null); } }
			public static string CanoptekScarabsStartDialog8 { get { return ScriptLocalization.Get ("Units/CanoptekScarabsStartDialog8", true, 0, true, false, null, null); } }
			public static string CanoptekScarabsStartDialog9 { get { return ScriptLocalization.Get ("Units/CanoptekScarabsStartDialog9", true, 0, true, false, null, null); } }
			public static string CanoptekSpyder { get { return ScriptLocalization.Get ("Units/CanoptekSpyder", true, 0, true, false, null, null); } }
			/// <summary>
			/// CanoptekSpyder has two dialog families: SpawnDialog1 to 3, then StartDialog1 to 4.
			/// Spawn comes first because 'p' precedes 't'.
			/// </summary>
			public static string CanoptekSpyderSpawnDialog1 { get { return ScriptLocalization.Get ("Units/CanoptekSpyderSpawnDialog1", true, 0, true, false, null, null); } }
			public static string CanoptekSpyderSpawnDialog2 { get { return ScriptLocalization.Get ("Units/CanoptekSpyderSpawnDialog2", true, 0, true, false, null, null); } }
			public static string CanoptekSpyderSpawnDialog3 { get { return ScriptLocalization.Get ("Units/CanoptekSpyderSpawnDialog3", true, 0, true, false, null, null); } }
			public static string CanoptekSpyderStartDialog1 { get { return ScriptLocalization.Get ("Units/CanoptekSpyderStartDialog1", true, 0, true, false, null, null); } }
			public static string CanoptekSpyderStartDialog2 { get { return ScriptLocalization.Get ("Units/CanoptekSpyderStartDialog2", true, 0, true, false, null, null); } }
			public static string CanoptekSpyderStartDialog3 { get { return ScriptLocalization.Get ("Units/CanoptekSpyderStartDialog3", true, 0, true, false, null, null); } }
			public static string CanoptekSpyderStartDialog4 { get { return ScriptLocalization.Get ("Units/CanoptekSpyderStartDialog4", true, 0, true, false, null, null); } }
			/// <summary>
			/// CanoptekWraith has InvisibleDialog1 to 5 and StartDialog1 to 2 but no plain name
			/// property. Invisible sorts ahead of Start because 'I' precedes 'S'.
			/// </summary>
			public static string CanoptekWraithInvisibleDialog1 { get { return ScriptLocalization.Get ("Units/CanoptekWraithInvisibleDialog1", true, 0, true, false, null, null); } }
			public static string CanoptekWraithInvisibleDialog2 { get { return ScriptLocalization.Get ("Units/CanoptekWraithInvisibleDialog2", true, 0, true, false, null, null); } }
			public static string CanoptekWraithInvisibleDialog3 { get { return ScriptLocalization.Get ("Units/CanoptekWraithInvisibleDialog3", true, 0, true, false, null, null); } }
			public static string CanoptekWraithInvisibleDialog4 { get { return ScriptLocalization.Get ("Units/CanoptekWraithInvisibleDialog4", true, 0, true, false, null, null); } }
			public static string CanoptekWraithInvisibleDialog5 { get { return ScriptLocalization.Get ("Units/CanoptekWraithInvisibleDialog5", true, 0, true, false, null, null); } }
			public static string CanoptekWraithStartDialog1 { get { return ScriptLocalization.Get ("Units/CanoptekWraithStartDialog1", true, 0, true, false, null, null); } }
			public static string CanoptekWraithStartDialog2 { get { return ScriptLocalization.Get ("Units/CanoptekWraithStartDialog2", true, 0, true, false, null, null); } }
			/// <summary>
			/// The Mechanicus keys are unit names with no dialog keys beside them.
			/// MechanicusServitor comes before MechanicusServoskull because "Servi" and "Servo"
			/// differ at 'i' versus 'o'.
			/// </summary>
			public static string MechanicusKastelanRobot { get { return ScriptLocalization.Get ("Units/MechanicusKastelanRobot", true, 0, true, false, null, null); } }
			public static string MechanicusKataphron { get { return ScriptLocalization.Get ("Units/MechanicusKataphron", true, 0, true, false, null, null); } }
			public static string MechanicusServitor { get { return ScriptLocalization.Get ("Units/MechanicusServitor", true, 0, true, false, null, null); } }
			public static string MechanicusServoskull { get { return ScriptLocalization.Get ("Units/MechanicusServoskull", true, 0, true, false, null, null); } }
			public static string MechanicusSkitariiRanger { get { return ScriptLocalization.Get ("Units/MechanicusSkitariiRanger", true, 0, true, false, null, null); } }
			/// <summary>
			/// Each Alpha variant is a separate key from its base unit, placed right after it
			/// because the base name is a prefix of the Alpha name and shorter strings sort first.
			/// </summary>
			public static string MechanicusSkitariiRangerAlpha { get { return ScriptLocalization.Get ("Units/MechanicusSkitariiRangerAlpha", true, 0, true, false, null, null); } }
			public static string MechanicusSkitariiVanguard { get { return ScriptLocalization.Get ("Units/MechanicusSkitariiVanguard", true, 0, true, false, null, null); } }
			public static string MechanicusSkitariiVanguardAlpha { get { return ScriptLocalization.Get ("Units/MechanicusSkitariiVanguardAlpha", true, 0, true, false, null, null); } }
			/// <summary>
			/// This name key starts with "Necron", but the matching dialog keys above start with
			/// "CanoptekAcanthrite" without it. Appending "StartDialog" and a number to this key
			/// would not produce those dialog keys.
			/// </summary>
			public static string NecronCanoptekAcanthrite { get { return ScriptLocalization.Get ("Units/NecronCanoptekAcanthrite", true, 0, true, false, null, null); } }
			public static string NecronCryptek { get { return ScriptLocalization.Get ("Units/NecronCryptek", true, 0, true, false, null, null); } }
			/// <summary>
			/// The nine Cryptek dialog keys use single digits only, so their list order matches
			/// their numbers, unlike the scarab lines.
			/// </summary>
			public static string NecronCryptekStartDialog1 { get { return ScriptLocalization.Get ("Units/NecronCryptekStartDialog1", true, 0, true, false, null, null); } }
			public static string NecronCryptekStartDialog2 { get { return ScriptLocalization.Get ("Units/NecronCryptekStartDialog2", true, 0, true, false, null, null); } }
			public static string NecronCryptekStartDialog3 { get { return ScriptLocalization.Get ("Units/NecronCryptekStartDialog3", true, 0, true, false, null, null); } }
			public static string NecronCryptekStartDialog4 { get { return ScriptLocalization.Get ("Units/NecronCryptekStartDialog4", true, 0, true, false, null, null); } }
			public static string NecronCryptekStartDialog5 { get { return ScriptLocalization.Get ("Units/NecronCryptekStartDialog5", true, 0, true, false, null, null); } }
			public static string NecronCryptekStartDialog6 { get { return ScriptLocalization.Get ("Units/NecronCryptekStartDialog6", true, 0, true, false, null, null); } }
			public static string NecronCryptekStartDialog7 { get { return ScriptLocalization.Get ("Units/NecronCryptekStartDialog7", true, 0, true, false, null, null); } }
			public static string NecronCryptekStartDialog8 { get { return ScriptLocalization.Get ("Units/NecronCryptekStartDialog8", true, 0, true, false, null, null); } }
			public static string NecronCryptekStartDialog9 { get { return ScriptLocalization.Get ("Units/NecronCryptekStartDialog9", true, 0, true, false, null, null); } }
			public static string NecronDeathmark { get { return ScriptLocalization.Get ("Units/NecronDeathmark", true, 0, true, false, null, null); } }
			public static string NecronDeathmarkStartDialog1 { get { return ScriptLocalization.Get ("Units/NecronDeathmarkStartDialog1", true, 0, true, false, null, null); } }
			public static string NecronDeathmarkStartDialog2 { get { return ScriptLocalization.Get ("Units/NecronDeathmarkStartDialog2", true, 0, true, false, null, null); } }
			public static string NecronDeathmarkStartDialog3 { get { return ScriptLocalization.Get ("Units/NecronDeathmarkStartDialog3", true, 0, true, false, null, null); } }
			public static string NecronDeathmarkStartDialog4 { get { return ScriptLocalization.Get ("Units/NecronDeathmarkStartDialog4", true, 0, true, false, null, null); } }
			public static string NecronDeathmarkStartDialog5 { get { return ScriptLocalization.Get ("Units/NecronDeathmarkStartDialog5", true, 0, true, false, null, null); } }
			public static string NecronDeathmarkStartDialog6 { get { return ScriptLocalization.Get ("Units/NecronDeathmarkStartDialog6", true, 0, true, false, null, null); } }
			public static string NecronDeathmarkStartDialog7 { get { return ScriptLocalization.Get ("Units/NecronDeathmarkStartDialog7", true, 0, true, false, null, null); } }
			public static string NecronDeathmarkStartDialog8 { get { return ScriptLocalization.Get ("Units/NecronDeathmarkStartDialog8", true, 0, true, false, null, null); } }
			public static string NecronDestroyer { get { return ScriptLocalization.Get ("Units/NecronDestroyer", true, 0, true, false, null, null); } }
			/// <summary>
			/// This name key reads "DestroyerHeavy", while its dialog keys below read
			/// "HeavyDestroyer". Because the word order differs, the two sets sort into separate
			/// places in the list.
			/// </summary>
			public static string NecronDestroyerHeavy { get { return ScriptLocalization.Get ("Units/NecronDestroyerHeavy", true, 0, true, false, null, null); } }
			public static string NecronDestroyerStartDialog1 { get { return ScriptLocalization.Get ("Units/NecronDestroyerStartDialog1", true, 0, true, false, null, null); } }
			public static string NecronDestroyerStartDialog2 { get { return ScriptLocalization.Get ("Units/NecronDestroyerStartDialog2", true, 0, true, false, null, null); } }
			public static string NecronDestroyerStartDialog3 { get { return ScriptLocalization.Get ("Units/NecronDestroyerStartDialog3", true, 0, true, false, null, null); } }
			public static string NecronDestroyerStartDialog4 { get { return ScriptLocalization.Get ("Units/NecronDestroyerStartDialog4", true, 0, true, false, null, null); } }
			public static string NecronDestroyerStartDialog5 { get { return ScriptLocalization.Get ("Units/NecronDestroyerStartDialog5", true, 0, true, false, null, null); } }
			public static string NecronFlayedOne { get { return ScriptLocalization.Get ("Units/NecronFlayedOne", true, 0, true, false, null, null); } }
			public static string NecronFlayedOneStartDialog1 { get { return ScriptLocalization.Get ("Units/NecronFlayedOneStartDialog1", true, 0, true, false, null, null); } }
			public static string NecronFlayedOneStartDialog2 { get { return ScriptLocalization.Get ("Units/NecronFlayedOneStartDialog2", true, 0, true, false, null, null); } }
			public static string NecronFlayedOneStartDialog3 { get { return ScriptLocalization.Get ("Units/NecronFlayedOneStartDialog3", true, 0, true, false, null, null); } }
			public static string NecronFlayedOneStartDialog4 { get { return ScriptLocalization.Get ("Units/NecronFlayedOneStartDialog4", true, 0, true, false, null, null); } }
			public static string NecronFlayedOneStartDialog5 { get { return ScriptLocalization.Get ("Units/NecronFlayedOneStartDialog5", true, 0, true, false, null, null); } }
			public static string NecronFlayedOneStartDialog6 { get { return ScriptLocalization.Get ("Units/NecronFlayedOneStartDialog6", true, 0, true, false, null, null); } }
			public static string NecronFlayedOneStartDialog7 { get { return ScriptLocalization.Get ("Units/NecronFlayedOneStartDialog7", true, 0, true, false, null, null); } }
			public static string NecronGenerator { get { return ScriptLocalization.Get ("Units/NecronGenerator", true, 0, true, false, null, null); } }
			/// <summary>
			/// These dialog keys begin "NecronHeavy", so they sort after NecronGenerator ('G'
			/// before 'H') rather than next to NecronDestroyerHeavy.
			/// </summary>
			public static string NecronHeavyDestroyerStartDialog1 { get { return ScriptLocalization.Get ("Units/NecronHeavyDestroyerStartDialog1", true, 0, true, false, null, null); } }
			public static string NecronHeavyDestroyerStartDialog2 { get { return ScriptLocalization.Get ("Units/NecronHeavyDestroyerStartDialog2", true, 0, true, false, null, null); } }
			public static string NecronHeavyDestroyerStartDialog3 { get { return ScriptLocalization.Get ("Units/NecronHeavyDestroyerStartDialog3", true, 0, true, false, null, null); } }
			/// <summary>
			/// NecronImmortal has a single name key, but its dialog is split into a Gauss family
			/// with seven lines and a Tesla family with five. No Gauss or Tesla name key is
			/// declared.
			/// </summary>
			public static string NecronImmortal { get { return ScriptLocalization.Get ("Units/NecronImmortal", true, 0, true, false, null, null); } }
			public static string NecronImmortalGaussStartDialog1 { get { return ScriptLocalization.Get ("Units/NecronImmortalGaussStartDialog1", true, 0, true, false, null, null); } }
			public static string NecronImmortalGaussStartDialog2 { get { return ScriptLocalization.Get ("Units/NecronImmortalGaussStartDialog2", true, 0, true, false, null, null); } }
			public static string NecronImmortalGaussStartDialog3 { get { return ScriptLocalization.Get ("Units/NecronImmortalGaussStartDialog3", true, 0, true, false, null, null); } }
			public static string NecronImmortalGaussStartDialog4 { get { return ScriptLocalization.Get ("Units/NecronImmortalGaussStartDialog4", true, 0, true, false, null, null); } }
			public static string NecronImmortalGaussStartDialog5 { get { return ScriptLocalization.Get ("Units/NecronImmortalGaussStartDialog5", true, 0, true, false, null, null); } }
			public static string NecronImmortalGaussStartDialog6 { get { return ScriptLocalization.Get ("Units/NecronImmortalGaussStartDialog6", true, 0, true, false, null, null); } }
			public static string NecronImmortalGaussStartDialog7 { get { return ScriptLocalization.Get ("Units/NecronImmortalGaussStartDialog7", true, 0, true, false, null, null); } }
			public static string NecronImmortalTeslaStartDialog1 { get { return ScriptLocalization.Get ("Units/NecronImmortalTeslaStartDialog1", true, 0, true, false, null, null); } }
			public static string NecronImmortalTeslaStartDialog2 { get { return ScriptLocalization.Get ("Units/NecronImmortalTeslaStartDialog2", true, 0, true, false, null, null); } }
			public static string NecronImmortalTeslaStartDialog3 { get { return ScriptLocalization.Get ("Units/NecronImmortalTeslaStartDialog3", true, 0, true, false, null, null); } }
			public static string NecronImmortalTeslaStartDialog4 { get { return ScriptLocalization.Get ("Units/NecronImmortalTeslaStartDialog4", true, 0, true, false, null, null); } }
			public static string NecronImmortalTeslaStartDialog5 { get { return ScriptLocalization.Get ("Units/NecronImmortalTeslaStartDialog5", true, 0, true, false, null, null); } }
			/// <summary>
			/// NecronLord is followed by the named lords Agrolekh, Ekropis, Mhelob and Neftusk in
			/// character order. The shared StartDialog1 to 7 keys fall between Neftusk and Ubjao
			/// because 'N' precedes 'S', which precedes 'U'.
			/// </summary>
			public static string NecronLord { get { return ScriptLocalization.Get ("Units/NecronLord", true, 0, true, false, null, null); } }
			public static string NecronLordAgrolekh { get { return ScriptLocalization.Get ("Units/NecronLordAgrolekh", true, 0, true, false, null, null); } }
			public static string NecronLordEkropis { get { return ScriptLocalization.Get ("Units/NecronLordEkropis", true, 0, true, false, null, null); } }
			public static string NecronLordMhelob { get { return ScriptLocalization.Get ("Units/NecronLordMhelob", true, 0, true, false, null, null); } }
			public static string NecronLordNeftusk { get { return ScriptLocalization.Get ("Units/NecronLordNeftusk", true, 0, true, false, null, null); } }
			public static string NecronLordStartDialog1 { get { return ScriptLocalization.Get ("Units/NecronLordStartDialog1", true, 0, true, false, null, null); } }
			public static string NecronLordStartDialog2 { get { return ScriptLocalization.Get ("Units/NecronLordStartDialog2", true, 0, true, false, null, null); } }
			public static string NecronLordStartDialog3 { get { return ScriptLocalization.Get ("Units/NecronLordStartDialog3", true, 0, true, false, null, null); } }
			public static string NecronLordStartDialog4 { get { return ScriptLocalization.Get ("Units/NecronLordStartDialog4", true, 0, true, false, null, null); } }
			public static string NecronLordStartDialog5 { get { return ScriptLocalization.Get ("Units/NecronLordStartDialog5", true, 0, true, false, null, null); } }
			public static string NecronLordStartDialog6 { get { return ScriptLocalization.Get ("Units/NecronLordStartDialog6", true, 0, true, false, null, null); } }
			public static string NecronLordStartDialog7 { get { return ScriptLocalization.Get ("Units/NecronLordStartDialog7", true, 0, true, false, null, null); } }
			/// <summary>
			/// NecronLordUbjao follows the lord dialog keys because 'U' (85) is higher than 'S'
			/// (83), even though it is a name key like the other lords.
			/// </summary>
			public static string NecronLordUbjao { get { return ScriptLocalization.Get ("Units/NecronLordUbjao", true, 0, true, false, null, null); } }
			/// <summary>
			/// NecronLychguard ends the list because "Lo" and "Ly" differ at 'o' versus 'y'. It
			/// returns Get's result unchanged, like every other property here.
			/// </summary>
			public static string NecronLychguard { get { return ScriptLocalization.Get ("Units/NecronLychguard", true, 0, true, false, null, null); } }
		}
	}
}
