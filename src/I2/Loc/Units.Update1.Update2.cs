/*
 * Exposes localized text as read-only static string properties grouped by category, each one
 * turning a fixed term key into text by calling ScriptLocalization.Get. Every key is the category
 * name, a slash and the property's own name. For example, Units.NecronWarrior asks for
 * "Units/NecronWarrior" and Update2.End_Game_Win_Videx_Dia_1 asks for
 * "Update2/End_Game_Win_Videx_Dia_1". No field or cached value is kept, so every read of a
 * property calls Get again. The nested classes Units, Update1 and Update2 share nothing but that
 * one call, and no call order is needed among them.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Units
		{
			/// <summary>
			/// Every getter in this class has the same shape: it hands a literal key to
			/// ScriptLocalization.Get and returns the result unchanged, with no null check,
			/// trimming or fallback of its own. What a caller sees for a missing or empty term is
			/// therefore decided by Get alone. Reading the property twice calls Get twice.
			/// </summary>
			public static string NecronLychguardShieldCounterAttackDialog1
			{
				// Only a getter is defined, so the property cannot be assigned; changing the shown
				// text means changing the translation data for the key, not this code.
				get
				{
					// The key is a string literal, not built with nameof, so renaming the property
					// leaves the key as it is. The text
					// "Units/NecronLychguardShieldCounterAttackDialog1" must match the term in the
					// translation data exactly, including case.
					return ScriptLocalization.Get("Units/NecronLychguardShieldCounterAttackDialog1");
				}
			}

			/// <summary>
			/// The counter-attack lines are numbered 1 and 2, each with its own property and key.
			/// Nothing here maps an index to a key, so a third line would need a new property and a
			/// matching term.
			/// </summary>
			public static string NecronLychguardShieldCounterAttackDialog2
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronLychguardShieldCounterAttackDialog2");
				}
			}

			/// <summary>
			/// The shield start lines form a numbered pair separate from the counter-attack pair
			/// above, although both share the same unit prefix. Keep the number in the key and in
			/// the property name in step when adding entries.
			/// </summary>
			public static string NecronLychguardShieldStartDialog1
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronLychguardShieldStartDialog1");
				}
			}

			public static string NecronLychguardShieldStartDialog2
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronLychguardShieldStartDialog2");
				}
			}

			/// <summary>
			/// The warscythe start series has six entries here, Dialog1 through Dialog6. There is
			/// no property for 0 or 7.
			/// </summary>
			public static string NecronLychguardWarscytheStartDialog1
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronLychguardWarscytheStartDialog1");
				}
			}

			public static string NecronLychguardWarscytheStartDialog2
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronLychguardWarscytheStartDialog2");
				}
			}

			public static string NecronLychguardWarscytheStartDialog3
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronLychguardWarscytheStartDialog3");
				}
			}

			public static string NecronLychguardWarscytheStartDialog4
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronLychguardWarscytheStartDialog4");
				}
			}

			public static string NecronLychguardWarscytheStartDialog5
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronLychguardWarscytheStartDialog5");
				}
			}

			public static string NecronLychguardWarscytheStartDialog6
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronLychguardWarscytheStartDialog6");
				}
			}

			/// <summary>
			/// Plain unit names such as this one carry no Dialog suffix and sit in the same Units
			/// category, so the key is simply "Units/" plus the name.
			/// </summary>
			public static string NecronNeftuskPillar
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronNeftuskPillar");
				}
			}

			public static string NecronOverlordSzaregon
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronOverlordSzaregon");
				}
			}

			/// <summary>
			/// NecronPraetorian is followed by two start-dialog series, RoC and VP, whose keys
			/// differ only in that infix. Reading the wrong series returns a line from the other
			/// one without any error from this code.
			/// </summary>
			public static string NecronPraetorian
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorian");
				}
			}

			/// <summary>
			/// The RoC series runs from RoCStartDialog1 to RoCStartDialog6, six entries in all.
			/// </summary>
			public static string NecronPraetorianRoCStartDialog1
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianRoCStartDialog1");
				}
			}

			public static string NecronPraetorianRoCStartDialog2
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianRoCStartDialog2");
				}
			}

			public static string NecronPraetorianRoCStartDialog3
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianRoCStartDialog3");
				}
			}

			public static string NecronPraetorianRoCStartDialog4
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianRoCStartDialog4");
				}
			}

			public static string NecronPraetorianRoCStartDialog5
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianRoCStartDialog5");
				}
			}

			public static string NecronPraetorianRoCStartDialog6
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianRoCStartDialog6");
				}
			}

			/// <summary>
			/// The VP series runs from 1 to 7, one longer than the RoC series above. VPStartDialog7
			/// therefore has no RoC counterpart.
			/// </summary>
			public static string NecronPraetorianVPStartDialog1
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianVPStartDialog1");
				}
			}

			public static string NecronPraetorianVPStartDialog2
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianVPStartDialog2");
				}
			}

			public static string NecronPraetorianVPStartDialog3
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianVPStartDialog3");
				}
			}

			public static string NecronPraetorianVPStartDialog4
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianVPStartDialog4");
				}
			}

			public static string NecronPraetorianVPStartDialog5
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianVPStartDialog5");
				}
			}

			public static string NecronPraetorianVPStartDialog6
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianVPStartDialog6");
				}
			}

			public static string NecronPraetorianVPStartDialog7
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronPraetorianVPStartDialog7");
				}
			}

			public static string NecronTurret
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronTurret");
				}
			}

			/// <summary>
			/// NecronVargard is the unit name term. The numbered start lines that follow are
			/// separate terms under the same prefix.
			/// </summary>
			public static string NecronVargard
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronVargard");
				}
			}

			/// <summary>
			/// The Vargard start lines run from 1 to 7, the same length as the VP and warrior
			/// series.
			/// </summary>
			public static string NecronVargardStartDialog1
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronVargardStartDialog1");
				}
			}

			public static string NecronVargardStartDialog2
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronVargardStartDialog2");
				}
			}

			public static string NecronVargardStartDialog3
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronVargardStartDialog3");
				}
			}

			public static string NecronVargardStartDialog4
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronVargardStartDialog4");
				}
			}

			public static string NecronVargardStartDialog5
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronVargardStartDialog5");
				}
			}

			public static string NecronVargardStartDialog6
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronVargardStartDialog6");
				}
			}

			public static string NecronVargardStartDialog7
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronVargardStartDialog7");
				}
			}

			public static string NecronWarrior
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronWarrior");
				}
			}

			/// <summary>
			/// The warrior start lines also run from 1 to 7. Each property name equals its key
			/// suffix; for example, NecronWarriorStartDialog4 reads
			/// "Units/NecronWarriorStartDialog4".
			/// </summary>
			public static string NecronWarriorStartDialog1
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronWarriorStartDialog1");
				}
			}

			public static string NecronWarriorStartDialog2
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronWarriorStartDialog2");
				}
			}

			public static string NecronWarriorStartDialog3
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronWarriorStartDialog3");
				}
			}

			public static string NecronWarriorStartDialog4
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronWarriorStartDialog4");
				}
			}

			public static string NecronWarriorStartDialog5
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronWarriorStartDialog5");
				}
			}

			public static string NecronWarriorStartDialog6
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronWarriorStartDialog6");
				}
			}

			public static string NecronWarriorStartDialog7
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronWarriorStartDialog7");
				}
			}

			/// <summary>
			/// This is the last Units entry. All properties in this class are listed in ordinal
			/// order of their keys: NecronLychguard sorts before NecronNeftusk, and
			/// NecronWarriorStartDialog7 before NecronWraith. A second property with the same name
			/// in this class would not compile.
			/// </summary>
			public static string NecronWraith
			{
				get
				{
					return ScriptLocalization.Get("Units/NecronWraith");
				}
			}
		}

		/// <summary>
		/// Update1 is declared without the partial modifier, unlike Units and Update2, so all of
		/// its members must stay in this one declaration. Its keys all start with "Update1/".
		/// </summary>
		public static class Update1
		{
			/// <summary>
			/// The property name and the key share the spelling Camapign as written. Changing only
			/// one of them would make the property read a different term, so keep the property, the
			/// key and the translation data in step.
			/// </summary>
			public static string Camapign_Videx_Message
			{
				get
				{
					return ScriptLocalization.Get("Update1/Camapign_Videx_Message");
				}
			}

			public static string Campaign_AwakeningInProgress
			{
				get
				{
					return ScriptLocalization.Get("Update1/Campaign_AwakeningInProgress");
				}
			}

			public static string Campaign_Scaevola_Message
			{
				get
				{
					return ScriptLocalization.Get("Update1/Campaign_Scaevola_Message");
				}
			}

			/// <summary>
			/// This Desc term has no matching Name property in this class. Each key is looked up on
			/// its own, so a description can exist without a name, and a name can exist without a
			/// description.
			/// </summary>
			public static string DungeonModifier_NecronInfernoDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/DungeonModifier_NecronInfernoDesc");
				}
			}

			/// <summary>
			/// The Effects_ keys run from here to Effects_Troops_All_Armor_Increase_End_Turn. Each
			/// returns fixed text; no count or target is inserted by the getter.
			/// </summary>
			public static string Effects_All_Max_Machine_Spirit
			{
				get
				{
					return ScriptLocalization.Get("Update1/Effects_All_Max_Machine_Spirit");
				}
			}

			/// <summary>
			/// Effects_HUD_Cleanse_Target and Effects_HUD_Cleansed are distinct terms that differ
			/// only after "Cleanse". In ordinal order the underscore (95) sorts before "d" (100),
			/// which is why Cleanse_Target comes first.
			/// </summary>
			public static string Effects_HUD_Cleanse_Target
			{
				get
				{
					return ScriptLocalization.Get("Update1/Effects_HUD_Cleanse_Target");
				}
			}

			public static string Effects_HUD_Cleansed
			{
				get
				{
					return ScriptLocalization.Get("Update1/Effects_HUD_Cleansed");
				}
			}

			public static string Effects_HUD_Max_Machine_Spirit
			{
				get
				{
					return ScriptLocalization.Get("Update1/Effects_HUD_Max_Machine_Spirit");
				}
			}

			public static string Effects_Immobilize_Target
			{
				get
				{
					return ScriptLocalization.Get("Update1/Effects_Immobilize_Target");
				}
			}

			/// <summary>
			/// The techpriest and troop armor terms share the tail All_Armor_Increase_End_Turn but
			/// are separate keys. Edit each one on its own.
			/// </summary>
			public static string Effects_Techpriest_All_Armor_Increase_End_Turn
			{
				get
				{
					return ScriptLocalization.Get("Update1/Effects_Techpriest_All_Armor_Increase_End_Turn");
				}
			}

			public static string Effects_Troops_All_Armor_Increase_End_Turn
			{
				get
				{
					return ScriptLocalization.Get("Update1/Effects_Troops_All_Armor_Increase_End_Turn");
				}
			}

			/// <summary>
			/// The event text keys keep their coded segments verbatim, and the property name
			/// repeats them exactly, so searching the code for either form finds the other. Ordinal
			/// order puts S5 before SZ1, because "5" sorts before "Z".
			/// </summary>
			public static string Events_Texts_K7_Evt_5_Dia_4_Desc_3
			{
				get
				{
					return ScriptLocalization.Get("Update1/Events_Texts_K7_Evt_5_Dia_4_Desc_3");
				}
			}

			public static string Events_Texts_R5_Evt_4_Dia_3_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Update1/Events_Texts_R5_Evt_4_Dia_3_Desc_2");
				}
			}

			public static string Events_Texts_S2_Evt_1_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Update1/Events_Texts_S2_Evt_1_Dia_3_Desc_1");
				}
			}

			public static string Events_Texts_S5_Evt_4_Dia_2_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Update1/Events_Texts_S5_Evt_4_Dia_2_Desc_2");
				}
			}

			public static string Events_Texts_SZ1_Evt_4_Dia_2_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Update1/Events_Texts_SZ1_Evt_4_Dia_2_Desc_2");
				}
			}

			public static string Events_Texts_SZ1_Evt_4_Dia_3_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Update1/Events_Texts_SZ1_Evt_4_Dia_3_Desc_2");
				}
			}

			public static string Events_Texts_SZ1_Evt_4_Dia_4_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Update1/Events_Texts_SZ1_Evt_4_Dia_4_Desc_2");
				}
			}

			public static string Glyph_Event_Name
			{
				get
				{
					return ScriptLocalization.Get("Update1/Glyph_Event_Name");
				}
			}

			/// <summary>
			/// The HUB_ keys start here and run through HUB_Techpriest_No_Equipment.
			/// HUD_Machine_Spirit follows them because "HUB" sorts before "HUD".
			/// </summary>
			public static string HUB_AwakeningLevel
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_AwakeningLevel");
				}
			}

			public static string HUB_Character_Level
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Character_Level");
				}
			}

			/// <summary>
			/// The three PopupLevel terms (Cost, Description, Remaining) are separate lookups. Any
			/// number shown with them is not added here, because each getter takes no arguments and
			/// returns the text as Get gives it.
			/// </summary>
			public static string HUB_Character_PopupLevel_Cost
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Character_PopupLevel_Cost");
				}
			}

			public static string HUB_Character_PopupLevel_Description
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Character_PopupLevel_Description");
				}
			}

			public static string HUB_Character_PopupLevel_Remaining
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Character_PopupLevel_Remaining");
				}
			}

			/// <summary>
			/// The LevelUp Forbidden and Warning terms are two independent keys. Choosing between
			/// them is left to the caller.
			/// </summary>
			public static string HUB_Customization_LevelUp_Forbidden
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Customization_LevelUp_Forbidden");
				}
			}

			public static string HUB_Customization_LevelUp_Warning
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Customization_LevelUp_Warning");
				}
			}

			/// <summary>
			/// The discipline descriptions form a run of six keys: Dominus, Enginseer, Explorator,
			/// Lexmechanic, Secutor and TechAuxilium, each read by its own getter.
			/// </summary>
			public static string HUB_Discipline_Dominus_Description
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Discipline_Dominus_Description");
				}
			}

			public static string HUB_Discipline_Enginseer_Description
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Discipline_Enginseer_Description");
				}
			}

			public static string HUB_Discipline_Explorator_Description
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Discipline_Explorator_Description");
				}
			}

			public static string HUB_Discipline_Lexmechanic_Description
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Discipline_Lexmechanic_Description");
				}
			}

			public static string HUB_Discipline_Secutor_Description
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Discipline_Secutor_Description");
				}
			}

			public static string HUB_Discipline_TechAuxilium_Description
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Discipline_TechAuxilium_Description");
				}
			}

			public static string HUB_Mission_Preview_Title
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Mission_Preview_Title");
				}
			}

			public static string HUB_Next_Upgrade
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Next_Upgrade");
				}
			}

			public static string HUB_Noosphere_Tiresus_Notyet_Date
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Noosphere_Tiresus_Notyet_Date");
				}
			}

			public static string HUB_Techpriest_Needed
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Techpriest_Needed");
				}
			}

			public static string HUB_Techpriest_No_Equipment
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUB_Techpriest_No_Equipment");
				}
			}

			public static string HUD_Machine_Spirit
			{
				get
				{
					return ScriptLocalization.Get("Update1/HUD_Machine_Spirit");
				}
			}

			/// <summary>
			/// Some keys end in _v2 or in extra numbered segments such as _10_2 and _10_3. These
			/// are part of the literal term name, and the getter does not strip or interpret them.
			/// </summary>
			public static string Intro_Intro_1_Dia_10_v2
			{
				get
				{
					return ScriptLocalization.Get("Update1/Intro_Intro_1_Dia_10_v2");
				}
			}

			public static string Intro_Intro_2_Dia_10_2
			{
				get
				{
					return ScriptLocalization.Get("Update1/Intro_Intro_2_Dia_10_2");
				}
			}

			public static string Intro_Intro_2_Dia_10_3
			{
				get
				{
					return ScriptLocalization.Get("Update1/Intro_Intro_2_Dia_10_3");
				}
			}

			public static string Intro_Intro_Hub_1_Dia_12_2
			{
				get
				{
					return ScriptLocalization.Get("Update1/Intro_Intro_Hub_1_Dia_12_2");
				}
			}

			public static string Intro_Intro_Hub_1_Dia_12_3
			{
				get
				{
					return ScriptLocalization.Get("Update1/Intro_Intro_Hub_1_Dia_12_3");
				}
			}

			public static string Intro_Intro_Hub_1_Dia_12_4
			{
				get
				{
					return ScriptLocalization.Get("Update1/Intro_Intro_Hub_1_Dia_12_4");
				}
			}

			public static string Intro_Intro_Hub_Main_Goal_1_Dia_9
			{
				get
				{
					return ScriptLocalization.Get("Update1/Intro_Intro_Hub_Main_Goal_1_Dia_9");
				}
			}

			public static string Intro_Intro_Hub_Main_Goal_2_Dia_2
			{
				get
				{
					return ScriptLocalization.Get("Update1/Intro_Intro_Hub_Main_Goal_2_Dia_2");
				}
			}

			/// <summary>
			/// Mission_Dialog_S11_Intro_1 and the Missions_Dialog_TUT1_End keys use different
			/// prefixes, Mission_ and Missions_. Each property copies its own prefix, so the two
			/// cannot be unified in code without also renaming the terms. Mission_ sorts first
			/// because "_" precedes "s".
			/// </summary>
			public static string Mission_Dialog_S11_Intro_1
			{
				get
				{
					return ScriptLocalization.Get("Update1/Mission_Dialog_S11_Intro_1");
				}
			}

			public static string Missions_Dialog_TUT1_End_6_v2
			{
				get
				{
					return ScriptLocalization.Get("Update1/Missions_Dialog_TUT1_End_6_v2");
				}
			}

			public static string Missions_Dialog_TUT1_End_9_v2
			{
				get
				{
					return ScriptLocalization.Get("Update1/Missions_Dialog_TUT1_End_9_v2");
				}
			}

			/// <summary>
			/// The R1 event option names are numbered 1 to 3, one property per option, with no
			/// shared lookup by index.
			/// </summary>
			public static string R1_Evt_2_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Update1/R1_Evt_2_Dia_1_Opt_1_Name");
				}
			}

			public static string R1_Evt_2_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Update1/R1_Evt_2_Dia_1_Opt_2_Name");
				}
			}

			public static string R1_Evt_2_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Update1/R1_Evt_2_Dia_1_Opt_3_Name");
				}
			}

			/// <summary>
			/// Most Skill keys come in Name and Desc pairs, but not all of them do. Cleanse has
			/// three terms (Desc, DescActive, Name), and several Desc terms such as
			/// Skill_CleanseDesc's neighbour Skill_BuffCleanseDesc have no Name here.
			/// </summary>
			public static string Skill_BenedictionDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_BenedictionDesc");
				}
			}

			public static string Skill_BenedictionName
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_BenedictionName");
				}
			}

			/// <summary>
			/// The Benediction canticle names are numbered 1 and 2. So are the Command canticle
			/// names further down, each as its own key.
			/// </summary>
			public static string Skill_Benediction_Canticle_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_Benediction_Canticle_1_Name");
				}
			}

			public static string Skill_Benediction_Canticle_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_Benediction_Canticle_2_Name");
				}
			}

			/// <summary>
			/// The property keeps the key's spelling Blees1 exactly. It sorts between
			/// Skill_Benediction_Canticle_2_Name and Skill_BuffCleanseDesc because "Bl" precedes
			/// "Bu".
			/// </summary>
			public static string Skill_Blees1Name
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_Blees1Name");
				}
			}

			public static string Skill_BuffCleanseDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_BuffCleanseDesc");
				}
			}

			public static string Skill_CleanseDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_CleanseDesc");
				}
			}

			public static string Skill_CleanseDescActive
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_CleanseDescActive");
				}
			}

			public static string Skill_CleanseName
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_CleanseName");
				}
			}

			/// <summary>
			/// Skill_Command1Name sorts before Skill_Command_Canticle_1_Name because the digit 1
			/// (49) comes before the underscore (95) in ordinal order.
			/// </summary>
			public static string Skill_Command1Name
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_Command1Name");
				}
			}

			public static string Skill_Command_Canticle_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_Command_Canticle_1_Name");
				}
			}

			public static string Skill_Command_Canticle_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_Command_Canticle_2_Name");
				}
			}

			public static string Skill_DominusBuffDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_DominusBuffDesc");
				}
			}

			public static string Skill_DominusBuffName
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_DominusBuffName");
				}
			}

			public static string Skill_DominusElectricGeneratorDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_DominusElectricGeneratorDesc");
				}
			}

			public static string Skill_DominusElectricGeneratorName
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_DominusElectricGeneratorName");
				}
			}

			/// <summary>
			/// The ElectricGenerator and PlasmaPowerCell terms each appear twice, once with a
			/// discipline prefix (Dominus, Explorator) and once without. They are different keys
			/// and are read separately.
			/// </summary>
			public static string Skill_ElectricGeneratorBuff
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_ElectricGeneratorBuff");
				}
			}

			public static string Skill_ElectricGeneratorDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_ElectricGeneratorDesc");
				}
			}

			public static string Skill_EngineerHealName
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_EngineerHealName");
				}
			}

			public static string Skill_ExploratorPlasmaPowerCellDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_ExploratorPlasmaPowerCellDesc");
				}
			}

			public static string Skill_ExploratorPlasmaPowerCellName
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_ExploratorPlasmaPowerCellName");
				}
			}

			public static string Skill_HealHP_Range
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_HealHP_Range");
				}
			}

			public static string Skill_LexmechanicScannerDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_LexmechanicScannerDesc");
				}
			}

			public static string Skill_LexmechanicScannerName
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_LexmechanicScannerName");
				}
			}

			/// <summary>
			/// The three MachineSpirit terms are fetched by separate getters. None of them is
			/// combined with another or with HUD_Machine_Spirit here.
			/// </summary>
			public static string Skill_MachineSpirit_Add_Damage
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_MachineSpirit_Add_Damage");
				}
			}

			public static string Skill_MachineSpirit_Increase_Area_Range
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_MachineSpirit_Increase_Area_Range");
				}
			}

			public static string Skill_MachineSpirit_No_Cognition_Cost
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_MachineSpirit_No_Cognition_Cost");
				}
			}

			public static string Skill_PactOfTheMachineAllDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_PactOfTheMachineAllDesc");
				}
			}

			public static string Skill_PlasmaPowerCellBuff
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_PlasmaPowerCellBuff");
				}
			}

			public static string Skill_PlasmaPowerCellDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_PlasmaPowerCellDesc");
				}
			}

			public static string Skill_ReinforcementDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_ReinforcementDesc");
				}
			}

			public static string Skill_SecutorBrainCanisterDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_SecutorBrainCanisterDesc");
				}
			}

			public static string Skill_SecutorBrainCanisterName
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_SecutorBrainCanisterName");
				}
			}

			public static string Skill_ServoskullRepairDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_ServoskullRepairDesc");
				}
			}

			public static string Skill_ServoskullTroopBuffDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_ServoskullTroopBuffDesc");
				}
			}

			public static string Skill_TechAuxiliumFreeWeaponDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_TechAuxiliumFreeWeaponDesc");
				}
			}

			public static string Skill_TechAuxiliumFreeWeaponName
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_TechAuxiliumFreeWeaponName");
				}
			}

			public static string Skill_TechAuxiliumRefractorShieldDesc
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_TechAuxiliumRefractorShieldDesc");
				}
			}

			public static string Skill_TechAuxiliumRefractorShieldName
			{
				get
				{
					return ScriptLocalization.Get("Update1/Skill_TechAuxiliumRefractorShieldName");
				}
			}

			/// <summary>
			/// The UI_ keys start here. UI_BtnLevelUp precedes UI_Btn_Skill_In_Melee because "L"
			/// (76) sorts before "_" (95).
			/// </summary>
			public static string UI_BtnLevelUp
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_BtnLevelUp");
				}
			}

			public static string UI_Btn_Skill_In_Melee
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_Btn_Skill_In_Melee");
				}
			}

			public static string UI_Cognition_Point_Cost
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_Cognition_Point_Cost");
				}
			}

			public static string UI_ErrorDeployOnlyOneTroop
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_ErrorDeployOnlyOneTroop");
				}
			}

			/// <summary>
			/// The MechanicusFaction terms from Custom to SecondaryColor form one alphabetical run
			/// of eight keys, each read by its own getter.
			/// </summary>
			public static string UI_MechanicusFactionCustom
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_MechanicusFactionCustom");
				}
			}

			public static string UI_MechanicusFactionCustomize
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_MechanicusFactionCustomize");
				}
			}

			public static string UI_MechanicusFactionMars
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_MechanicusFactionMars");
				}
			}

			public static string UI_MechanicusFactionMetalica
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_MechanicusFactionMetalica");
				}
			}

			public static string UI_MechanicusFactionPrimaryColor
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_MechanicusFactionPrimaryColor");
				}
			}

			public static string UI_MechanicusFactionPrimaryIntensity
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_MechanicusFactionPrimaryIntensity");
				}
			}

			public static string UI_MechanicusFactionRyza
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_MechanicusFactionRyza");
				}
			}

			public static string UI_MechanicusFactionSecondaryColor
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_MechanicusFactionSecondaryColor");
				}
			}

			/// <summary>
			/// This is the last Update1 entry. Keys in this class are in ordinal order, so a new
			/// term belongs at its sorted position, and a duplicate name would not compile.
			/// </summary>
			public static string UI_SkillInfo_MachineSpirit_Effect
			{
				get
				{
					return ScriptLocalization.Get("Update1/UI_SkillInfo_MachineSpirit_Effect");
				}
			}
		}

		public static partial class Update2
		{
			/// <summary>
			/// Update2 is partial, so its members may be spread over more than one declaration;
			/// every getter here uses the prefix "Update2/". The end-game lines form four numbered
			/// series: lose normal 1 to 2, win normal 1 to 3, win Scaevola 1 to 3 and win Videx 1
			/// to 3.
			/// </summary>
			public static string End_Game_Lose_Normal_Dia_1
			{
				get
				{
					return ScriptLocalization.Get("Update2/End_Game_Lose_Normal_Dia_1");
				}
			}

			/// <summary>
			/// The lose series ends at 2, one shorter than each win series, so there is no
			/// End_Game_Lose_Normal_Dia_3.
			/// </summary>
			public static string End_Game_Lose_Normal_Dia_2
			{
				get
				{
					return ScriptLocalization.Get("Update2/End_Game_Lose_Normal_Dia_2");
				}
			}

			public static string End_Game_Win_Normal_Dia_1
			{
				get
				{
					return ScriptLocalization.Get("Update2/End_Game_Win_Normal_Dia_1");
				}
			}

			public static string End_Game_Win_Normal_Dia_2
			{
				get
				{
					return ScriptLocalization.Get("Update2/End_Game_Win_Normal_Dia_2");
				}
			}

			public static string End_Game_Win_Normal_Dia_3
			{
				get
				{
					return ScriptLocalization.Get("Update2/End_Game_Win_Normal_Dia_3");
				}
			}

			/// <summary>
			/// The Scaevola win series repeats the numbering of the normal win series under its own
			/// keys; for example, End_Game_Win_Scaevola_Dia_2 reads
			/// "Update2/End_Game_Win_Scaevola_Dia_2".
			/// </summary>
			public static string End_Game_Win_Scaevola_Dia_1
			{
				get
				{
					return ScriptLocalization.Get("Update2/End_Game_Win_Scaevola_Dia_1");
				}
			}

			public static string End_Game_Win_Scaevola_Dia_2
			{
				get
				{
					return ScriptLocalization.Get("Update2/End_Game_Win_Scaevola_Dia_2");
				}
			}

			public static string End_Game_Win_Scaevola_Dia_3
			{
				get
				{
					return ScriptLocalization.Get("Update2/End_Game_Win_Scaevola_Dia_3");
				}
			}

			public static string End_Game_Win_Videx_Dia_1
			{
				get
				{
					return ScriptLocalization.Get("Update2/End_Game_Win_Videx_Dia_1");
				}
			}

			public static string End_Game_Win_Videx_Dia_2
			{
				get
				{
					return ScriptLocalization.Get("Update2/End_Game_Win_Videx_Dia_2");
				}
			}

			/// <summary>
			/// This is the final entry, so the Videx win series has three lines, Dia_1 to Dia_3.
			/// </summary>
			public static string End_Game_Win_Videx_Dia_3
			{
				get
				{
					return ScriptLocalization.Get("Update2/End_Game_Win_Videx_Dia_3");
				}
			}
		}
	}
}
