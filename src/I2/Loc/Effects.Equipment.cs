/*
 * Exposes localized text as static string properties grouped into nested classes under
 * ScriptLocalization, with one nested class per key category: Effects, Equipment and Events_Texts.
 * Every getter passes a literal key of the form "Category/Name" to ScriptLocalization.Get, adds
 * the same six trailing arguments (true, 0, true, false, null, null), and returns whatever that
 * call yields. No getter stores its result, so each read calls Get again and reflects whatever Get
 * returns at that moment. The properties share no state and need no call order, so they can be
 * read in any sequence. Each property name matches the text after the slash in its key, which
 * gives callers checked member names instead of raw key strings.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Effects
		{
			/// <summary>
			/// Worked example of how each getter resolves. Reading
			/// Effects.All_Gain_Cognition_Per_Turn calls ScriptLocalization.Get with
			/// "Effects/All_Gain_Cognition_Per_Turn". The enclosing class supplies the part before
			/// the slash and the property name supplies the part after it. Because the key is a
			/// string literal, renaming the property leaves the fetched term unchanged. Editing the
			/// literal changes which term is requested, and the new text must match a term in the
			/// localization data exactly.
			/// </summary>
			public static string All_Gain_Cognition_Per_Turn
			{
				// The getter has no backing field. A caller that copies the returned string into
				// its own field keeps the value from that read, and later reads of the property
				// may return something different.
				get
				{
					// The six trailing arguments are identical in every getter of this document.
					// Changing them in one getter alone would make that term's lookup differ from
					// all the others.
					return ScriptLocalization.Get("Effects/All_Gain_Cognition_Per_Turn", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This key and All_Increase_Armor_Phys differ only in their last segment, yet each
			/// names its own term. Editing the text of one leaves the other untouched.
			/// </summary>
			public static string All_Increase_Armor_Ener
			{
				get
				{
					return ScriptLocalization.Get("Effects/All_Increase_Armor_Ener", true, 0, true, false, null, null);
				}
			}

			public static string All_Increase_Armor_Phys
			{
				get
				{
					return ScriptLocalization.Get("Effects/All_Increase_Armor_Phys", true, 0, true, false, null, null);
				}
			}

			public static string All_Increase_Movement
			{
				get
				{
					return ScriptLocalization.Get("Effects/All_Increase_Movement", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Keys are matched exactly as written, including the spelling Reduice. A literal
			/// spelled any other way would request a different term.
			/// </summary>
			public static string All_Reduice_Machine_Spirit
			{
				get
				{
					return ScriptLocalization.Get("Effects/All_Reduice_Machine_Spirit", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This is the last key in the All_ group. The Equipment_ keys that follow belong to
			/// this same Effects category because of the "Effects/" prefix.
			/// </summary>
			public static string All_Restore_Life_Fill_Cognition
			{
				get
				{
					return ScriptLocalization.Get("Effects/All_Restore_Life_Fill_Cognition", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// These nine Equipment_ keys are looked up under "Effects/", not "Equipment/". The
			/// nested Equipment class further down never reaches them, because its getters prefix
			/// their keys with "Equipment/".
			/// </summary>
			public static string Equipment_Critical
			{
				get
				{
					return ScriptLocalization.Get("Effects/Equipment_Critical", true, 0, true, false, null, null);
				}
			}

			public static string Equipment_Dodge
			{
				get
				{
					return ScriptLocalization.Get("Effects/Equipment_Dodge", true, 0, true, false, null, null);
				}
			}

			public static string Equipment_EnergyDamage
			{
				get
				{
					return ScriptLocalization.Get("Effects/Equipment_EnergyDamage", true, 0, true, false, null, null);
				}
			}

			public static string Equipment_Initiative
			{
				get
				{
					return ScriptLocalization.Get("Effects/Equipment_Initiative", true, 0, true, false, null, null);
				}
			}

			public static string Equipment_Movement
			{
				get
				{
					return ScriptLocalization.Get("Effects/Equipment_Movement", true, 0, true, false, null, null);
				}
			}

			public static string Equipment_PhysicalDamage
			{
				get
				{
					return ScriptLocalization.Get("Effects/Equipment_PhysicalDamage", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Both this key and Equipment_UpdateArmorPhysicalMax use the UpdateArmor…Max shape.
			/// They are distinct literals, so adding a third variant needs its own property and its
			/// own term.
			/// </summary>
			public static string Equipment_UpdateArmorEnergicalMax
			{
				get
				{
					return ScriptLocalization.Get("Effects/Equipment_UpdateArmorEnergicalMax", true, 0, true, false, null, null);
				}
			}

			public static string Equipment_UpdateArmorPhysicalMax
			{
				get
				{
					return ScriptLocalization.Get("Effects/Equipment_UpdateArmorPhysicalMax", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This is the last of the Equipment_-prefixed Effects keys. The HUD_ group starts
			/// right after it and runs to HUD_Weapon_Disabled.
			/// </summary>
			public static string Equipment_UpdateHpMax
			{
				get
				{
					return ScriptLocalization.Get("Effects/Equipment_UpdateHpMax", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// From here to HUD_Weapon_Disabled, every key starts with HUD_, so they all sit under
			/// "Effects/HUD_". Each one is still a separate term.
			/// </summary>
			public static string HUD_Add_Max_Health
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Add_Max_Health", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Break_Armors
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Break_Armors", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Deal_Damage
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Deal_Damage", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The three HUD_Error_ keys follow one another, sorted by the words after HUD_Error_.
			/// Cognition_Full comes before Cognition_Nothing_To_Collect because 'F' sorts before
			/// 'N'.
			/// </summary>
			public static string HUD_Error_Cognition_Full
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Error_Cognition_Full", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Error_Cognition_Nothing_To_Collect
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Error_Cognition_Nothing_To_Collect", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Error_No_Target
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Error_No_Target", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// HUD_Gain_Armor_Energ here and HUD_Gain_Armor_Energetic just below are two different
			/// literals, so they resolve to two separate terms. A caller gets whichever text the
			/// key it reads holds.
			/// </summary>
			public static string HUD_Gain_Armor_Energ
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Gain_Armor_Energ", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This key differs from HUD_Gain_Armor_Energ only by its longer ending. Get receives
			/// the full literal, so the two do not share text.
			/// </summary>
			public static string HUD_Gain_Armor_Energetic
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Gain_Armor_Energetic", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Physic is the spelling in this key. Matching is exact, so the spellings Phys or
			/// Physical would request other terms.
			/// </summary>
			public static string HUD_Gain_Armor_Physic
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Gain_Armor_Physic", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Gain_Cognition
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Gain_Cognition", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Gain_Critical
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Gain_Critical", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Gain_Damage
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Gain_Damage", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// HUD_Gain_Data sits between HUD_Gain_Damage and HUD_Gain_Movement in key order. "Dam"
			/// sorts before "Dat", which sorts before "M".
			/// </summary>
			public static string HUD_Gain_Data
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Gain_Data", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Gain_Movement
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Gain_Movement", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Immobilize
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Immobilize", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Lose_Cognition
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Lose_Cognition", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Like All_Reduice_Machine_Spirit, this key keeps the spelling Reduice.
			/// HUD_Reduice_Machine_Spirit below is a separate key from All_Reduice_Machine_Spirit,
			/// even though their endings match.
			/// </summary>
			public static string HUD_Reduice_Awakening_Gauge
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Reduice_Awakening_Gauge", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This key shares its ending with All_Reduice_Machine_Spirit. The different prefix
			/// makes it a different term, so the two texts can be edited independently.
			/// </summary>
			public static string HUD_Reduice_Machine_Spirit
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Reduice_Machine_Spirit", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Scan
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Scan", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Slow
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Slow", true, 0, true, false, null, null);
				}
			}

			public static string HUD_Weapon_Disabled
			{
				get
				{
					return ScriptLocalization.Get("Effects/HUD_Weapon_Disabled", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The Next_Atk_ keys that start here come in Ener and Phys variants, plus one plain
			/// Next_Atk_Increase_Damage without either segment. Each variant is its own term.
			/// </summary>
			public static string Next_Atk_Break_Ener_Armor
			{
				get
				{
					return ScriptLocalization.Get("Effects/Next_Atk_Break_Ener_Armor", true, 0, true, false, null, null);
				}
			}

			public static string Next_Atk_Break_Phys_Armor
			{
				get
				{
					return ScriptLocalization.Get("Effects/Next_Atk_Break_Phys_Armor", true, 0, true, false, null, null);
				}
			}

			public static string Next_Atk_Ener_Increase_Damage
			{
				get
				{
					return ScriptLocalization.Get("Effects/Next_Atk_Ener_Increase_Damage", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This key omits the Ener/Phys segment used by its neighbours. It is a third,
			/// independent term, not a fallback for the other two.
			/// </summary>
			public static string Next_Atk_Increase_Damage
			{
				get
				{
					return ScriptLocalization.Get("Effects/Next_Atk_Increase_Damage", true, 0, true, false, null, null);
				}
			}

			public static string Next_Atk_Phys_Increase_Damage
			{
				get
				{
					return ScriptLocalization.Get("Effects/Next_Atk_Phys_Increase_Damage", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This key is not part of the Next_Atk_ group, although it shares the Next_ prefix. It
			/// sorts after Next_Atk_Phys_Increase_Damage because 'X' follows 'A'.
			/// </summary>
			public static string Next_X_Atk_Ignore_Armor
			{
				get
				{
					return ScriptLocalization.Get("Effects/Next_X_Atk_Ignore_Armor", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The Techpriest_ and Troops_ groups use the same five suffixes: All_Heal_Full,
			/// All_Heal_Value, Damage_Increase_Next_Attack, Energetic_Armor_Increase_End_Turn and
			/// Physical_Armor_Increase_End_Turn. Adding a suffix to one group does not create it in
			/// the other, because each key is its own literal.
			/// </summary>
			public static string Techpriest_All_Heal_Full
			{
				get
				{
					return ScriptLocalization.Get("Effects/Techpriest_All_Heal_Full", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The _Full and _Value keys of each group are separate terms. Nothing in these getters
			/// chooses between them; the caller decides which property to read.
			/// </summary>
			public static string Techpriest_All_Heal_Value
			{
				get
				{
					return ScriptLocalization.Get("Effects/Techpriest_All_Heal_Value", true, 0, true, false, null, null);
				}
			}

			public static string Techpriest_Damage_Increase_Next_Attack
			{
				get
				{
					return ScriptLocalization.Get("Effects/Techpriest_Damage_Increase_Next_Attack", true, 0, true, false, null, null);
				}
			}

			public static string Techpriest_Energetic_Armor_Increase_End_Turn
			{
				get
				{
					return ScriptLocalization.Get("Effects/Techpriest_Energetic_Armor_Increase_End_Turn", true, 0, true, false, null, null);
				}
			}

			public static string Techpriest_Physical_Armor_Increase_End_Turn
			{
				get
				{
					return ScriptLocalization.Get("Effects/Techpriest_Physical_Armor_Increase_End_Turn", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This is the Troops_ counterpart of Techpriest_All_Heal_Full. It follows the same key
			/// shape with a different first segment.
			/// </summary>
			public static string Troops_All_Heal_Full
			{
				get
				{
					return ScriptLocalization.Get("Effects/Troops_All_Heal_Full", true, 0, true, false, null, null);
				}
			}

			public static string Troops_All_Heal_Value
			{
				get
				{
					return ScriptLocalization.Get("Effects/Troops_All_Heal_Value", true, 0, true, false, null, null);
				}
			}

			public static string Troops_Damage_Increase_Next_Attack
			{
				get
				{
					return ScriptLocalization.Get("Effects/Troops_Damage_Increase_Next_Attack", true, 0, true, false, null, null);
				}
			}

			public static string Troops_Energetic_Armor_Increase_End_Turn
			{
				get
				{
					return ScriptLocalization.Get("Effects/Troops_Energetic_Armor_Increase_End_Turn", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This is the last Effects key. In this class every key begins "Effects/", and the
			/// literal after the slash always equals the property name.
			/// </summary>
			public static string Troops_Physical_Armor_Increase_End_Turn
			{
				get
				{
					return ScriptLocalization.Get("Effects/Troops_Physical_Armor_Increase_End_Turn", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// Unlike Effects and Events_Texts, this class is declared without partial. All of its
		/// members must therefore be in this block, and a second Equipment declaration inside
		/// ScriptLocalization would fail to compile as a duplicate. Most items appear as a
		/// Description/Name pair whose keys share a stem. Every key here begins "Equipment/".
		/// </summary>
		public static class Equipment
		{
			/// <summary>
			/// ArcPistolDescription and ArcPistolName form the first Description/Name pair. Reading
			/// either property calls Get only with its own key, so the pair is joined by naming
			/// alone and not by any code.
			/// </summary>
			public static string ArcPistolDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ArcPistolDescription", true, 0, true, false, null, null);
				}
			}

			public static string ArcPistolName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ArcPistolName", true, 0, true, false, null, null);
				}
			}

			public static string ArcRifleDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ArcRifleDescription", true, 0, true, false, null, null);
				}
			}

			public static string ArcRifleName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ArcRifleName", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The three Arc… pairs (Pistol, Rifle, Scourge) are listed in key order. HeavyArcRifle
			/// is a separate pair further down under H.
			/// </summary>
			public static string ArcScourgeDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ArcScourgeDescription", true, 0, true, false, null, null);
				}
			}

			public static string ArcScourgeName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ArcScourgeName", true, 0, true, false, null, null);
				}
			}

			public static string ArmViceDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ArmViceDescription", true, 0, true, false, null, null);
				}
			}

			public static string ArmViceName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ArmViceName", true, 0, true, false, null, null);
				}
			}

			public static string BrainCanisterDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/BrainCanisterDescription", true, 0, true, false, null, null);
				}
			}

			public static string BrainCanisterName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/BrainCanisterName", true, 0, true, false, null, null);
				}
			}

			public static string CognisFlamerDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/CognisFlamerDescription", true, 0, true, false, null, null);
				}
			}

			public static string CognisFlamerName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/CognisFlamerName", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The Discipline_ keys follow Discipline_&lt;discipline&gt;_&lt;part&gt;_Name, with
			/// the parts Arms, Head, Legs and Torso for each of six disciplines from Dominus to
			/// TechAuxilium, 24 terms in all. Unlike the item entries, none of them has a matching
			/// Description key.
			/// </summary>
			public static string Discipline_Dominus_Arms_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Dominus_Arms_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Dominus_Head_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Dominus_Head_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Dominus_Legs_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Dominus_Legs_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Dominus_Torso_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Dominus_Torso_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Enginseer_Arms_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Enginseer_Arms_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Enginseer_Head_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Enginseer_Head_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Enginseer_Legs_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Enginseer_Legs_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Enginseer_Torso_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Enginseer_Torso_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Explorator_Arms_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Explorator_Arms_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Explorator_Head_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Explorator_Head_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Explorator_Legs_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Explorator_Legs_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Explorator_Torso_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Explorator_Torso_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The Lexmechanic entries repeat the same four parts as every other discipline. Each
			/// part and discipline combination is its own literal, so a new part must be added six
			/// times to cover all disciplines.
			/// </summary>
			public static string Discipline_Lexmechanic_Arms_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Lexmechanic_Arms_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Lexmechanic_Head_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Lexmechanic_Head_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Lexmechanic_Legs_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Lexmechanic_Legs_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Lexmechanic_Torso_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Lexmechanic_Torso_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Secutor_Arms_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Secutor_Arms_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Secutor_Head_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Secutor_Head_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Secutor_Legs_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Secutor_Legs_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_Secutor_Torso_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_Secutor_Torso_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// TechAuxilium closes the Discipline_ block. 'T' sorts after 'S' of Secutor, which
			/// keeps ordinal key order.
			/// </summary>
			public static string Discipline_TechAuxilium_Arms_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_TechAuxilium_Arms_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_TechAuxilium_Head_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_TechAuxilium_Head_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_TechAuxilium_Legs_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_TechAuxilium_Legs_Name", true, 0, true, false, null, null);
				}
			}

			public static string Discipline_TechAuxilium_Torso_Name
			{
				get
				{
					return ScriptLocalization.Get("Equipment/Discipline_TechAuxilium_Torso_Name", true, 0, true, false, null, null);
				}
			}

			public static string ElectricGeneratorDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ElectricGeneratorDescription", true, 0, true, false, null, null);
				}
			}

			public static string ElectricGeneratorName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ElectricGeneratorName", true, 0, true, false, null, null);
				}
			}

			public static string EradicationRayDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/EradicationRayDescription", true, 0, true, false, null, null);
				}
			}

			public static string EradicationRayName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/EradicationRayName", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The two keys of this item do not share a stem. The description key uses Galvanic
			/// while the name key below uses GalvanicRifle, so code that pairs entries by a common
			/// stem would not match them.
			/// </summary>
			public static string GalvanicDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/GalvanicDescription", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Only this Name key contains Rifle. Its description is GalvanicDescription above.
			/// </summary>
			public static string GalvanicRifleName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/GalvanicRifleName", true, 0, true, false, null, null);
				}
			}

			public static string GammaPistolDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/GammaPistolDescription", true, 0, true, false, null, null);
				}
			}

			public static string GammaPistolName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/GammaPistolName", true, 0, true, false, null, null);
				}
			}

			public static string HealingClawDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/HealingClawDescription", true, 0, true, false, null, null);
				}
			}

			public static string HealingClawName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/HealingClawName", true, 0, true, false, null, null);
				}
			}

			public static string HeavyArcRifleDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/HeavyArcRifleDescription", true, 0, true, false, null, null);
				}
			}

			public static string HeavyArcRifleName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/HeavyArcRifleName", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// HeavyGravCannon has only its own Description/Name pair. No non-heavy GravCannon key
			/// appears in this class.
			/// </summary>
			public static string HeavyGravCannonDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/HeavyGravCannonDescription", true, 0, true, false, null, null);
				}
			}

			public static string HeavyGravCannonName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/HeavyGravCannonName", true, 0, true, false, null, null);
				}
			}

			public static string HeavyPhosphorBlasterDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/HeavyPhosphorBlasterDescription", true, 0, true, false, null, null);
				}
			}

			public static string HeavyPhosphorBlasterName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/HeavyPhosphorBlasterName", true, 0, true, false, null, null);
				}
			}

			public static string IncendineCombustorDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/IncendineCombustorDescription", true, 0, true, false, null, null);
				}
			}

			public static string IncendineCombustorName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/IncendineCombustorName", true, 0, true, false, null, null);
				}
			}

			public static string MacrostubberDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/MacrostubberDescription", true, 0, true, false, null, null);
				}
			}

			public static string MacrostubberName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/MacrostubberName", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The Mechadendrite entries come in three pairs: Cognition, Fight and Repair. Each
			/// pair has its own Description and Name keys, sorted by the word after Mechadendrite.
			/// </summary>
			public static string MechadendriteCognitionDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/MechadendriteCognitionDescription", true, 0, true, false, null, null);
				}
			}

			public static string MechadendriteCognitionName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/MechadendriteCognitionName", true, 0, true, false, null, null);
				}
			}

			public static string MechadendriteFightDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/MechadendriteFightDescription", true, 0, true, false, null, null);
				}
			}

			public static string MechadendriteFightName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/MechadendriteFightName", true, 0, true, false, null, null);
				}
			}

			public static string MechadendriteRepairDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/MechadendriteRepairDescription", true, 0, true, false, null, null);
				}
			}

			public static string MechadendriteRepairName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/MechadendriteRepairName", true, 0, true, false, null, null);
				}
			}

			public static string NoiseReductorDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/NoiseReductorDescription", true, 0, true, false, null, null);
				}
			}

			public static string NoiseReductorName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/NoiseReductorName", true, 0, true, false, null, null);
				}
			}

			public static string OmnispexDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/OmnispexDescription", true, 0, true, false, null, null);
				}
			}

			public static string OmnispexName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/OmnispexName", true, 0, true, false, null, null);
				}
			}

			public static string OmnissianAxeDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/OmnissianAxeDescription", true, 0, true, false, null, null);
				}
			}

			public static string OmnissianAxeName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/OmnissianAxeName", true, 0, true, false, null, null);
				}
			}

			public static string PhaseTaserDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PhaseTaserDescription", true, 0, true, false, null, null);
				}
			}

			public static string PhaseTaserName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PhaseTaserName", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The Phosphor entries follow ordinal key order. PhosphorBlastPistol comes before
			/// PhosphorBlaster because uppercase 'P' sorts before lowercase 'e', and
			/// PhosphorSerpenta comes after both. HeavyPhosphorBlaster is a separate pair listed
			/// under H.
			/// </summary>
			public static string PhosphorBlastPistolDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PhosphorBlastPistolDescription", true, 0, true, false, null, null);
				}
			}

			public static string PhosphorBlastPistolName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PhosphorBlastPistolName", true, 0, true, false, null, null);
				}
			}

			public static string PhosphorBlasterDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PhosphorBlasterDescription", true, 0, true, false, null, null);
				}
			}

			public static string PhosphorBlasterName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PhosphorBlasterName", true, 0, true, false, null, null);
				}
			}

			public static string PhosphorSerpentaDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PhosphorSerpentaDescription", true, 0, true, false, null, null);
				}
			}

			public static string PhosphorSerpentaName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PhosphorSerpentaName", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// PlasmaCaliver and PlasmaCulverin are distinct keys that differ after "PlasmaC".
			/// Reading one never returns the other's text.
			/// </summary>
			public static string PlasmaCaliverDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PlasmaCaliverDescription", true, 0, true, false, null, null);
				}
			}

			public static string PlasmaCaliverName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PlasmaCaliverName", true, 0, true, false, null, null);
				}
			}

			public static string PlasmaCulverinDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PlasmaCulverinDescription", true, 0, true, false, null, null);
				}
			}

			public static string PlasmaCulverinName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PlasmaCulverinName", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// PlasmaPowerCell sorts after PlasmaCulverin because 'P' follows 'C'. It is still its
			/// own Description/Name pair.
			/// </summary>
			public static string PlasmaPowerCellDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PlasmaPowerCellDescription", true, 0, true, false, null, null);
				}
			}

			public static string PlasmaPowerCellName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PlasmaPowerCellName", true, 0, true, false, null, null);
				}
			}

			public static string PowerAxeDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PowerAxeDescription", true, 0, true, false, null, null);
				}
			}

			public static string PowerAxeName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PowerAxeName", true, 0, true, false, null, null);
				}
			}

			public static string PowerSwordDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PowerSwordDescription", true, 0, true, false, null, null);
				}
			}

			public static string PowerSwordName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/PowerSwordName", true, 0, true, false, null, null);
				}
			}

			public static string RadiumCarbineDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/RadiumCarbineDescription", true, 0, true, false, null, null);
				}
			}

			public static string RadiumCarbineName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/RadiumCarbineName", true, 0, true, false, null, null);
				}
			}

			public static string RefractorFieldGeneratorDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/RefractorFieldGeneratorDescription", true, 0, true, false, null, null);
				}
			}

			public static string RefractorFieldGeneratorName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/RefractorFieldGeneratorName", true, 0, true, false, null, null);
				}
			}

			public static string SanctusCanisterDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/SanctusCanisterDescription", true, 0, true, false, null, null);
				}
			}

			public static string SanctusCanisterName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/SanctusCanisterName", true, 0, true, false, null, null);
				}
			}

			public static string ScannerDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ScannerDescription", true, 0, true, false, null, null);
				}
			}

			public static string ScannerName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ScannerName", true, 0, true, false, null, null);
				}
			}

			public static string ServoskullDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ServoskullDescription", true, 0, true, false, null, null);
				}
			}

			public static string ServoskullName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/ServoskullName", true, 0, true, false, null, null);
				}
			}

			public static string SolarAtomiserDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/SolarAtomiserDescription", true, 0, true, false, null, null);
				}
			}

			public static string SolarAtomiserName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/SolarAtomiserName", true, 0, true, false, null, null);
				}
			}

			public static string SpotLightDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/SpotLightDescription", true, 0, true, false, null, null);
				}
			}

			public static string SpotLightName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/SpotLightName", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// TaserGoad is a separate pair from PhaseTaser above, even though both contain Taser.
			/// The keys share no common prefix.
			/// </summary>
			public static string TaserGoadDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/TaserGoadDescription", true, 0, true, false, null, null);
				}
			}

			public static string TaserGoadName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/TaserGoadName", true, 0, true, false, null, null);
				}
			}

			public static string TorsionCannonDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/TorsionCannonDescription", true, 0, true, false, null, null);
				}
			}

			public static string TorsionCannonName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/TorsionCannonName", true, 0, true, false, null, null);
				}
			}

			public static string VolkiteBlasterDescription
			{
				get
				{
					return ScriptLocalization.Get("Equipment/VolkiteBlasterDescription", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This is the last Equipment key. Every getter in this class builds its key as
			/// "Equipment/" followed by the property name.
			/// </summary>
			public static string VolkiteBlasterName
			{
				get
				{
					return ScriptLocalization.Get("Equipment/VolkiteBlasterName", true, 0, true, false, null, null);
				}
			}
		}

		public static partial class Events_Texts
		{
			/// <summary>
			/// Keys here are built from numbered segments: C1, then Evt_n, then Dia_n, then either
			/// Desc_n for body text or Opt_n with a _Desc and _Name pair. Each Evt also has one
			/// _Name key. The numbers are written into each literal, so nothing computes them from
			/// indices at run time, and a new dialog line needs its own property.
			/// </summary>
			public static string C1_Evt_1_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Each Opt number has both a _Desc and a _Name key. Opt_1 to Opt_3 under
			/// C1_Evt_1_Dia_1 all follow this shape, with _Desc sorting before _Name.
			/// </summary>
			public static string C1_Evt_1_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string C1_Evt_1_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string C1_Evt_1_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string C1_Evt_1_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string C1_Evt_1_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string C1_Evt_1_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Dia_2, Dia_3 and Dia_4 of Evt_1 each have a single Desc_1 key and no Opt keys.
			/// </summary>
			public static string C1_Evt_1_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string C1_Evt_1_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string C1_Evt_1_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The event's own _Name key sorts after all of its Dia keys because 'N' follows 'D'.
			/// It is an independent term, not derived from any Dia text.
			/// </summary>
			public static string C1_Evt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string C1_Evt_2_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Dia_1 of Evt_2 has two body keys, Desc_1 and Desc_2. They are separate terms, and a
			/// caller showing both reads each property in turn.
			/// </summary>
			public static string C1_Evt_2_Dia_1_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This is the last key in this block. It follows the same Opt _Desc pattern as the
			/// Evt_1 options.
			/// </summary>
			public static string C1_Evt_2_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/C1_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}
		}
	}
}
