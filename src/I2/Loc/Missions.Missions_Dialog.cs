namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		//Class: Missions
		public static partial class Missions
		{
			//Term: Missions/R3_Fail
			public static string R3_Fail {get{ return Get("Missions/R3_Fail", true ); }}
	
			//Term: Missions/R3_Name
			public static string R3_Name {get{ return Get("Missions/R3_Name", true ); }}
	
			//Term: Missions/R3_Objective_1
			public static string R3_Objective_1 {get{ return Get("Missions/R3_Objective_1", true ); }}
	
			//Term: Missions/R3_Success
			public static string R3_Success {get{ return Get("Missions/R3_Success", true ); }}
	
			//Term: Missions/R4_Description
			public static string R4_Description {get{ return Get("Missions/R4_Description", true ); }}
	
			//Term: Missions/R4_Fail
			public static string R4_Fail {get{ return Get("Missions/R4_Fail", true ); }}
	
			//Term: Missions/R4_Name
			public static string R4_Name {get{ return Get("Missions/R4_Name", true ); }}
	
			//Term: Missions/R4_Objective_1
			public static string R4_Objective_1 {get{ return Get("Missions/R4_Objective_1", true ); }}
	
			//Term: Missions/R4_Success
			public static string R4_Success {get{ return Get("Missions/R4_Success", true ); }}
	
			//Term: Missions/R5_Description
			public static string R5_Description {get{ return Get("Missions/R5_Description", true ); }}
	
			//Term: Missions/R5_Fail
			public static string R5_Fail {get{ return Get("Missions/R5_Fail", true ); }}
	
			//Term: Missions/R5_Name
			public static string R5_Name {get{ return Get("Missions/R5_Name", true ); }}
	
			//Term: Missions/R5_Objective_1
			public static string R5_Objective_1 {get{ return Get("Missions/R5_Objective_1", true ); }}
	
			//Term: Missions/R5_Success
			public static string R5_Success {get{ return Get("Missions/R5_Success", true ); }}
	
			//Term: Missions/S10_Description
			public static string S10_Description {get{ return Get("Missions/S10_Description", true ); }}
	
			//Term: Missions/S10_Fail
			public static string S10_Fail {get{ return Get("Missions/S10_Fail", true ); }}
	
			//Term: Missions/S10_Name
			public static string S10_Name {get{ return Get("Missions/S10_Name", true ); }}
	
			//Term: Missions/S10_Objective_1
			public static string S10_Objective_1 {get{ return Get("Missions/S10_Objective_1", true ); }}
	
			//Term: Missions/S10_Success
			public static string S10_Success {get{ return Get("Missions/S10_Success", true ); }}
	
			//Term: Missions/S11_Description
			public static string S11_Description {get{ return Get("Missions/S11_Description", true ); }}
	
			//Term: Missions/S11_Fail
			public static string S11_Fail {get{ return Get("Missions/S11_Fail", true ); }}
	
			//Term: Missions/S11_Name
			public static string S11_Name {get{ return Get("Missions/S11_Name", true ); }}
	
			//Term: Missions/S11_Objective_1
			public static string S11_Objective_1 {get{ return Get("Missions/S11_Objective_1", true ); }}
	
			//Term: Missions/S11_Success
			public static string S11_Success {get{ return Get("Missions/S11_Success", true ); }}
	
			//Term: Missions/S12_Description
			public static string S12_Description {get{ return Get("Missions/S12_Description", true ); }}
	
			//Term: Missions/S12_Fail
			public static string S12_Fail {get{ return Get("Missions/S12_Fail", true ); }}
	
			//Term: Missions/S12_Name
			public static string S12_Name {get{ return Get("Missions/S12_Name", true ); }}
	
			//Term: Missions/S12_Objective_1
			public static string S12_Objective_1 {get{ return Get("Missions/S12_Objective_1", true ); }}
	
			//Term: Missions/S12_Success
			public static string S12_Success {get{ return Get("Missions/S12_Success", true ); }}
	
			//Term: Missions/S1_Description
			public static string S1_Description {get{ return Get("Missions/S1_Description", true ); }}
	
			//Term: Missions/S1_Fail
			public static string S1_Fail {get{ return Get("Missions/S1_Fail", true ); }}
	
			//Term: Missions/S1_Name
			public static string S1_Name {get{ return Get("Missions/S1_Name", true ); }}
	
			//Term: Missions/S1_Objective_1
			public static string S1_Objective_1 {get{ return Get("Missions/S1_Objective_1", true ); }}
	
			//Term: Missions/S1_Success
			public static string S1_Success {get{ return Get("Missions/S1_Success", true ); }}
	
			//Term: Missions/S2_Description
			public static string S2_Description {get{ return Get("Missions/S2_Description", true ); }}
	
			//Term: Missions/S2_Fail
			public static string S2_Fail {get{ return Get("Missions/S2_Fail", true ); }}
	
			//Term: Missions/S2_Name
			public static string S2_Name {get{ return Get("Missions/S2_Name", true ); }}
	
			//Term: Missions/S2_Objective_1
			public static string S2_Objective_1 {get{ return Get("Missions/S2_Objective_1", true ); }}
	
			//Term: Missions/S2_Success
			public static string S2_Success {get{ return Get("Missions/S2_Success", true ); }}
	
			//Term: Missions/S3_Description
			public static string S3_Description {get{ return Get("Missions/S3_Description", true ); }}
	
			//Term: Missions/S3_Fail
			public static string S3_Fail {get{ return Get("Missions/S3_Fail", true ); }}
	
			//Term: Missions/S3_Name
			public static string S3_Name {get{ return Get("Missions/S3_Name", true ); }}
	
			//Term: Missions/S3_Objective_1
			public static string S3_Objective_1 {get{ return Get("Missions/S3_Objective_1", true ); }}
	
			//Term: Missions/S3_Success
			public static string S3_Success {get{ return Get("Missions/S3_Success", true ); }}
	
			//Term: Missions/S4_Description
			public static string S4_Description {get{ return Get("Missions/S4_Description", true ); }}
	
			//Term: Missions/S4_Fail
			public static string S4_Fail {get{ return Get("Missions/S4_Fail", true ); }}
	
			//Term: Missions/S4_Name
			public static string S4_Name {get{ return Get("Missions/S4_Name", true ); }}
	
			//Term: Missions/S4_Objective_1
			public static string S4_Objective_1 {get{ return Get("Missions/S4_Objective_1", true ); }}
	
			//Term: Missions/S4_Success
			public static string S4_Success {get{ return Get("Missions/S4_Success", true ); }}
	
			//Term: Missions/S5_Description
			public static string S5_Description {get{ return Get("Missions/S5_Description", true ); }}
	
			//Term: Missions/S5_Fail
			public static string S5_Fail {get{ return Get("Missions/S5_Fail", true ); }}
	
			//Term: Missions/S5_Name
			public static string S5_Name {get{ return Get("Missions/S5_Name", true ); }}
	
			//Term: Missions/S5_Objective_1
			public static string S5_Objective_1 {get{ return Get("Missions/S5_Objective_1", true ); }}
	
			//Term: Missions/S5_Success
			public static string S5_Success {get{ return Get("Missions/S5_Success", true ); }}
	
			//Term: Missions/S6_Description
			public static string S6_Description {get{ return Get("Missions/S6_Description", true ); }}
	
			//Term: Missions/S6_Fail
			public static string S6_Fail {get{ return Get("Missions/S6_Fail", true ); }}
	
			//Term: Missions/S6_Name
			public static string S6_Name {get{ return Get("Missions/S6_Name", true ); }}
	
			//Term: Missions/S6_Objective_1
			public static string S6_Objective_1 {get{ return Get("Missions/S6_Objective_1", true ); }}
	
			//Term: Missions/S6_Success
			public static string S6_Success {get{ return Get("Missions/S6_Success", true ); }}
	
			//Term: Missions/S7_Description
			public static string S7_Description {get{ return Get("Missions/S7_Description", true ); }}
	
			//Term: Missions/S7_Fail
			public static string S7_Fail {get{ return Get("Missions/S7_Fail", true ); }}
	
			//Term: Missions/S7_Name
			public static string S7_Name {get{ return Get("Missions/S7_Name", true ); }}
	
			//Term: Missions/S7_Objective_1
			public static string S7_Objective_1 {get{ return Get("Missions/S7_Objective_1", true ); }}
	
			//Term: Missions/S7_Success
			public static string S7_Success {get{ return Get("Missions/S7_Success", true ); }}
	
			//Term: Missions/S8_Description
			public static string S8_Description {get{ return Get("Missions/S8_Description", true ); }}
	
			//Term: Missions/S8_Fail
			public static string S8_Fail {get{ return Get("Missions/S8_Fail", true ); }}
	
			//Term: Missions/S8_Name
			public static string S8_Name {get{ return Get("Missions/S8_Name", true ); }}
	
			//Term: Missions/S8_Objective_1
			public static string S8_Objective_1 {get{ return Get("Missions/S8_Objective_1", true ); }}
	
			//Term: Missions/S8_Success
			public static string S8_Success {get{ return Get("Missions/S8_Success", true ); }}
	
			//Term: Missions/S9_Description
			public static string S9_Description {get{ return Get("Missions/S9_Description", true ); }}
	
			//Term: Missions/S9_Fail
			public static string S9_Fail {get{ return Get("Missions/S9_Fail", true ); }}
	
			//Term: Missions/S9_Name
			public static string S9_Name {get{ return Get("Missions/S9_Name", true ); }}
	
			//Term: Missions/S9_Objective_1
			public static string S9_Objective_1 {get{ return Get("Missions/S9_Objective_1", true ); }}
	
			//Term: Missions/S9_Success
			public static string S9_Success {get{ return Get("Missions/S9_Success", true ); }}
	
			//Term: Missions/SZ1_Description
			public static string SZ1_Description {get{ return Get("Missions/SZ1_Description", true ); }}
	
			//Term: Missions/SZ1_Fail
			public static string SZ1_Fail {get{ return Get("Missions/SZ1_Fail", true ); }}
	
			//Term: Missions/SZ1_Name
			public static string SZ1_Name {get{ return Get("Missions/SZ1_Name", true ); }}
	
			//Term: Missions/SZ1_Objective_1
			public static string SZ1_Objective_1 {get{ return Get("Missions/SZ1_Objective_1", true ); }}
	
			//Term: Missions/SZ1_Success
			public static string SZ1_Success {get{ return Get("Missions/SZ1_Success", true ); }}
	
			//Term: Missions/T1_Description
			public static string T1_Description {get{ return Get("Missions/T1_Description", true ); }}
	
			//Term: Missions/T1_Fail
			public static string T1_Fail {get{ return Get("Missions/T1_Fail", true ); }}
	
			//Term: Missions/T1_Name
			public static string T1_Name {get{ return Get("Missions/T1_Name", true ); }}
	
			//Term: Missions/T1_Objective_1
			public static string T1_Objective_1 {get{ return Get("Missions/T1_Objective_1", true ); }}
	
			//Term: Missions/T1_Success
			public static string T1_Success {get{ return Get("Missions/T1_Success", true ); }}
	
			//Term: Missions/T2_Description
			public static string T2_Description {get{ return Get("Missions/T2_Description", true ); }}
	
			//Term: Missions/T2_Fail
			public static string T2_Fail {get{ return Get("Missions/T2_Fail", true ); }}
	
			//Term: Missions/T2_Name
			public static string T2_Name {get{ return Get("Missions/T2_Name", true ); }}
	
			//Term: Missions/T2_Objective_1
			public static string T2_Objective_1 {get{ return Get("Missions/T2_Objective_1", true ); }}
	
			//Term: Missions/T2_Success
			public static string T2_Success {get{ return Get("Missions/T2_Success", true ); }}
	
			//Term: Missions/T3_Description
			public static string T3_Description {get{ return Get("Missions/T3_Description", true ); }}
	
			//Term: Missions/T3_Fail
			public static string T3_Fail {get{ return Get("Missions/T3_Fail", true ); }}
	
			//Term: Missions/T3_Name
			public static string T3_Name {get{ return Get("Missions/T3_Name", true ); }}
	
			//Term: Missions/T3_Objective_1
			public static string T3_Objective_1 {get{ return Get("Missions/T3_Objective_1", true ); }}
	
			//Term: Missions/T3_Success
			public static string T3_Success {get{ return Get("Missions/T3_Success", true ); }}
	
			//Term: Missions/T4_Description
			public static string T4_Description {get{ return Get("Missions/T4_Description", true ); }}
	
			//Term: Missions/T4_Fail
			public static string T4_Fail {get{ return Get("Missions/T4_Fail", true ); }}
	
			//Term: Missions/T4_Name
			public static string T4_Name {get{ return Get("Missions/T4_Name", true ); }}
	
			//Term: Missions/T4_Objective_1
			public static string T4_Objective_1 {get{ return Get("Missions/T4_Objective_1", true ); }}
	
			//Term: Missions/T4_Success
			public static string T4_Success {get{ return Get("Missions/T4_Success", true ); }}
	
			//Term: Missions/T5_Description
			public static string T5_Description {get{ return Get("Missions/T5_Description", true ); }}
	
			//Term: Missions/T5_Fail
			public static string T5_Fail {get{ return Get("Missions/T5_Fail", true ); }}
	
			//Term: Missions/T5_Name
			public static string T5_Name {get{ return Get("Missions/T5_Name", true ); }}
	
			//Term: Missions/T5_Objective_1
			public static string T5_Objective_1 {get{ return Get("Missions/T5_Objective_1", true ); }}
	
			//Term: Missions/T5_Success
			public static string T5_Success {get{ return Get("Missions/T5_Success", true ); }}
	
			//Term: Missions/T6_Description
			public static string T6_Description {get{ return Get("Missions/T6_Description", true ); }}
	
			//Term: Missions/T6_Fail
			public static string T6_Fail {get{ return Get("Missions/T6_Fail", true ); }}
	
			//Term: Missions/T6_Name
			public static string T6_Name {get{ return Get("Missions/T6_Name", true ); }}
	
			//Term: Missions/T6_Objective_1
			public static string T6_Objective_1 {get{ return Get("Missions/T6_Objective_1", true ); }}
	
			//Term: Missions/T6_Success
			public static string T6_Success {get{ return Get("Missions/T6_Success", true ); }}
	
			//Term: Missions/T7_Description
			public static string T7_Description {get{ return Get("Missions/T7_Description", true ); }}
	
			//Term: Missions/T7_Fail
			public static string T7_Fail {get{ return Get("Missions/T7_Fail", true ); }}
	
			//Term: Missions/T7_Name
			public static string T7_Name {get{ return Get("Missions/T7_Name", true ); }}
	
			//Term: Missions/T7_Objective_1
			public static string T7_Objective_1 {get{ return Get("Missions/T7_Objective_1", true ); }}
	
			//Term: Missions/T7_Success
			public static string T7_Success {get{ return Get("Missions/T7_Success", true ); }}
	
			//Term: Missions/TUT1_Description
			public static string TUT1_Description {get{ return Get("Missions/TUT1_Description", true ); }}
	
			//Term: Missions/TUT1_Fail
			public static string TUT1_Fail {get{ return Get("Missions/TUT1_Fail", true ); }}
	
			//Term: Missions/TUT1_Name
			public static string TUT1_Name {get{ return Get("Missions/TUT1_Name", true ); }}
	
			//Term: Missions/TUT1_Objective_1
			public static string TUT1_Objective_1 {get{ return Get("Missions/TUT1_Objective_1", true ); }}
	
			//Term: Missions/TUT1_Success
			public static string TUT1_Success {get{ return Get("Missions/TUT1_Success", true ); }}
	
			//Term: Missions/V10_Description
			public static string V10_Description {get{ return Get("Missions/V10_Description", true ); }}
	
			//Term: Missions/V10_Fail
			public static string V10_Fail {get{ return Get("Missions/V10_Fail", true ); }}
	
			//Term: Missions/V10_Name
			public static string V10_Name {get{ return Get("Missions/V10_Name", true ); }}
	
			//Term: Missions/V10_Objective_1
			public static string V10_Objective_1 {get{ return Get("Missions/V10_Objective_1", true ); }}
	
			//Term: Missions/V10_Success
			public static string V10_Success {get{ return Get("Missions/V10_Success", true ); }}
	
			//Term: Missions/V11_Description
			public static string V11_Description {get{ return Get("Missions/V11_Description", true ); }}
	
			//Term: Missions/V11_Fail
			public static string V11_Fail {get{ return Get("Missions/V11_Fail", true ); }}
	
			//Term: Missions/V11_Name
			public static string V11_Name {get{ return Get("Missions/V11_Name", true ); }}
	
			//Term: Missions/V11_Objective_1
			public static string V11_Objective_1 {get{ return Get("Missions/V11_Objective_1", true ); }}
	
			//Term: Missions/V11_Success
			public static string V11_Success {get{ return Get("Missions/V11_Success", true ); }}
	
			//Term: Missions/V12_Description
			public static string V12_Description {get{ return Get("Missions/V12_Description", true ); }}
	
			//Term: Missions/V12_Fail
			public static string V12_Fail {get{ return Get("Missions/V12_Fail", true ); }}
	
			//Term: Missions/V12_Name
			public static string V12_Name {get{ return Get("Missions/V12_Name", true ); }}
	
			//Term: Missions/V12_Objective_1
			public static string V12_Objective_1 {get{ return Get("Missions/V12_Objective_1", true ); }}
	
			//Term: Missions/V12_Success
			public static string V12_Success {get{ return Get("Missions/V12_Success", true ); }}
	
			//Term: Missions/V1_Description
			public static string V1_Description {get{ return Get("Missions/V1_Description", true ); }}
	
			//Term: Missions/V1_Fail
			public static string V1_Fail {get{ return Get("Missions/V1_Fail", true ); }}
	
			//Term: Missions/V1_Name
			public static string V1_Name {get{ return Get("Missions/V1_Name", true ); }}
	
			//Term: Missions/V1_Objective_1
			public static string V1_Objective_1 {get{ return Get("Missions/V1_Objective_1", true ); }}
	
			//Term: Missions/V1_Success
			public static string V1_Success {get{ return Get("Missions/V1_Success", true ); }}
	
			//Term: Missions/V2_Description
			public static string V2_Description {get{ return Get("Missions/V2_Description", true ); }}
	
			//Term: Missions/V2_Fail
			public static string V2_Fail {get{ return Get("Missions/V2_Fail", true ); }}
	
			//Term: Missions/V2_Name
			public static string V2_Name {get{ return Get("Missions/V2_Name", true ); }}
	
			//Term: Missions/V2_Objective_1
			public static string V2_Objective_1 {get{ return Get("Missions/V2_Objective_1", true ); }}
	
			//Term: Missions/V2_Success
			public static string V2_Success {get{ return Get("Missions/V2_Success", true ); }}
	
			//Term: Missions/V3_Description
			public static string V3_Description {get{ return Get("Missions/V3_Description", true ); }}
	
			//Term: Missions/V3_Fail
			public static string V3_Fail {get{ return Get("Missions/V3_Fail", true ); }}
	
			//Term: Missions/V3_Name
			public static string V3_Name {get{ return Get("Missions/V3_Name", true ); }}
	
			//Term: Missions/V3_Objective_1
			public static string V3_Objective_1 {get{ return Get("Missions/V3_Objective_1", true ); }}
	
			//Term: Missions/V3_Success
			public static string V3_Success {get{ return Get("Missions/V3_Success", true ); }}
	
			//Term: Missions/V4_Description
			public static string V4_Description {get{ return Get("Missions/V4_Description", true ); }}
	
			//Term: Missions/V4_Fail
			public static string V4_Fail {get{ return Get("Missions/V4_Fail", true ); }}
	
			//Term: Missions/V4_Name
			public static string V4_Name {get{ return Get("Missions/V4_Name", true ); }}
	
			//Term: Missions/V4_Objective_1
			public static string V4_Objective_1 {get{ return Get("Missions/V4_Objective_1", true ); }}
	
			//Term: Missions/V4_Success
			public static string V4_Success {get{ return Get("Missions/V4_Success", true ); }}
	
			//Term: Missions/V5_Description
			public static string V5_Description {get{ return Get("Missions/V5_Description", true ); }}
	
			//Term: Missions/V5_Fail
			public static string V5_Fail {get{ return Get("Missions/V5_Fail", true ); }}
	
			//Term: Missions/V5_Name
			public static string V5_Name {get{ return Get("Missions/V5_Name", true ); }}
	
			//Term: Missions/V5_Objective_1
			public static string V5_Objective_1 {get{ return Get("Missions/V5_Objective_1", true ); }}
	
			//Term: Missions/V5_Success
			public static string V5_Success {get{ return Get("Missions/V5_Success", true ); }}
	
			//Term: Missions/V6_Description
			public static string V6_Description {get{ return Get("Missions/V6_Description", true ); }}
	
			//Term: Missions/V6_Fail
			public static string V6_Fail {get{ return Get("Missions/V6_Fail", true ); }}
	
			//Term: Missions/V6_Name
			public static string V6_Name {get{ return Get("Missions/V6_Name", true ); }}
	
			//Term: Missions/V6_Objective_1
			public static string V6_Objective_1 {get{ return Get("Missions/V6_Objective_1", true ); }}
	
			//Term: Missions/V6_Success
			public static string V6_Success {get{ return Get("Missions/V6_Success", true ); }}
	
			//Term: Missions/V7_Description
			public static string V7_Description {get{ return Get("Missions/V7_Description", true ); }}
	
			//Term: Missions/V7_Fail
			public static string V7_Fail {get{ return Get("Missions/V7_Fail", true ); }}
	
			//Term: Missions/V7_Name
			public static string V7_Name {get{ return Get("Missions/V7_Name", true ); }}
	
			//Term: Missions/V7_Objective_1
			public static string V7_Objective_1 {get{ return Get("Missions/V7_Objective_1", true ); }}
	
			//Term: Missions/V7_Success
			public static string V7_Success {get{ return Get("Missions/V7_Success", true ); }}
	
			//Term: Missions/V8_Description
			public static string V8_Description {get{ return Get("Missions/V8_Description", true ); }}
	
			//Term: Missions/V8_Fail
			public static string V8_Fail {get{ return Get("Missions/V8_Fail", true ); }}
	
			//Term: Missions/V8_Name
			public static string V8_Name {get{ return Get("Missions/V8_Name", true ); }}
	
			//Term: Missions/V8_Objective_1
			public static string V8_Objective_1 {get{ return Get("Missions/V8_Objective_1", true ); }}
	
			//Term: Missions/V8_Success
			public static string V8_Success {get{ return Get("Missions/V8_Success", true ); }}
	
			//Term: Missions/V9_Description
			public static string V9_Description {get{ return Get("Missions/V9_Description", true ); }}
	
			//Term: Missions/V9_Fail
			public static string V9_Fail {get{ return Get("Missions/V9_Fail", true ); }}
	
			//Term: Missions/V9_Name
			public static string V9_Name {get{ return Get("Missions/V9_Name", true ); }}
	
			//Term: Missions/V9_Objective_1
			public static string V9_Objective_1 {get{ return Get("Missions/V9_Objective_1", true ); }}
	
			//Term: Missions/V9_Success
			public static string V9_Success {get{ return Get("Missions/V9_Success", true ); }}
	
		}
	
		//Class: Missions_Dialog
		public static partial class Missions_Dialog
		{
			//Term: Missions_Dialog/C1_BattleDia_1
			public static string C1_BattleDia_1 {get{ return Get("Missions_Dialog/C1_BattleDia_1", true ); }}
	
			//Term: Missions_Dialog/C1_BattleDia_2
			public static string C1_BattleDia_2 {get{ return Get("Missions_Dialog/C1_BattleDia_2", true ); }}
	
			//Term: Missions_Dialog/C1_BattleDia_3
			public static string C1_BattleDia_3 {get{ return Get("Missions_Dialog/C1_BattleDia_3", true ); }}
	
			//Term: Missions_Dialog/C1_BattleDia_4
			public static string C1_BattleDia_4 {get{ return Get("Missions_Dialog/C1_BattleDia_4", true ); }}
	
			//Term: Missions_Dialog/C1_BattleDia_5
			public static string C1_BattleDia_5 {get{ return Get("Missions_Dialog/C1_BattleDia_5", true ); }}
	
			//Term: Missions_Dialog/C1_BattleDia_6
			public static string C1_BattleDia_6 {get{ return Get("Missions_Dialog/C1_BattleDia_6", true ); }}
	
			//Term: Missions_Dialog/C1_BattleDia_7
			public static string C1_BattleDia_7 {get{ return Get("Missions_Dialog/C1_BattleDia_7", true ); }}
	
			//Term: Missions_Dialog/C1_Intro_1
			public static string C1_Intro_1 {get{ return Get("Missions_Dialog/C1_Intro_1", true ); }}
	
			//Term: Missions_Dialog/C1_LoseBattle_1
			public static string C1_LoseBattle_1 {get{ return Get("Missions_Dialog/C1_LoseBattle_1", true ); }}
	
			//Term: Missions_Dialog/C1_LoseBattle_2
			public static string C1_LoseBattle_2 {get{ return Get("Missions_Dialog/C1_LoseBattle_2", true ); }}
	
			//Term: Missions_Dialog/C1_LoseBattle_3
			public static string C1_LoseBattle_3 {get{ return Get("Missions_Dialog/C1_LoseBattle_3", true ); }}
	
			//Term: Missions_Dialog/C1_LoseBattle_4
			public static string C1_LoseBattle_4 {get{ return Get("Missions_Dialog/C1_LoseBattle_4", true ); }}
	
			//Term: Missions_Dialog/C1_LoseBattle_5
			public static string C1_LoseBattle_5 {get{ return Get("Missions_Dialog/C1_LoseBattle_5", true ); }}
	
			//Term: Missions_Dialog/C1_LoseBattle_6
			public static string C1_LoseBattle_6 {get{ return Get("Missions_Dialog/C1_LoseBattle_6", true ); }}
	
			//Term: Missions_Dialog/C1_Lose_1
			public static string C1_Lose_1 {get{ return Get("Missions_Dialog/C1_Lose_1", true ); }}
	
			//Term: Missions_Dialog/C1_Lose_2
			public static string C1_Lose_2 {get{ return Get("Missions_Dialog/C1_Lose_2", true ); }}
	
			//Term: Missions_Dialog/C1_Lose_3
			public static string C1_Lose_3 {get{ return Get("Missions_Dialog/C1_Lose_3", true ); }}
	
			//Term: Missions_Dialog/C1_Lose_4
			public static string C1_Lose_4 {get{ return Get("Missions_Dialog/C1_Lose_4", true ); }}
	
			//Term: Missions_Dialog/C1_Lose_5
			public static string C1_Lose_5 {get{ return Get("Missions_Dialog/C1_Lose_5", true ); }}
	
			//Term: Missions_Dialog/C1_Map_1
			public static string C1_Map_1 {get{ return Get("Missions_Dialog/C1_Map_1", true ); }}
	
			//Term: Missions_Dialog/C1_Map_2
			public static string C1_Map_2 {get{ return Get("Missions_Dialog/C1_Map_2", true ); }}
	
			//Term: Missions_Dialog/C1_Map_3
			public static string C1_Map_3 {get{ return Get("Missions_Dialog/C1_Map_3", true ); }}
	
			//Term: Missions_Dialog/C1_Map_4
			public static string C1_Map_4 {get{ return Get("Missions_Dialog/C1_Map_4", true ); }}
	
			//Term: Missions_Dialog/C1_Map_5
			public static string C1_Map_5 {get{ return Get("Missions_Dialog/C1_Map_5", true ); }}
	
			//Term: Missions_Dialog/C1_Start_1
			public static string C1_Start_1 {get{ return Get("Missions_Dialog/C1_Start_1", true ); }}
	
			//Term: Missions_Dialog/C1_Start_2
			public static string C1_Start_2 {get{ return Get("Missions_Dialog/C1_Start_2", true ); }}
	
			//Term: Missions_Dialog/C1_Start_3
			public static string C1_Start_3 {get{ return Get("Missions_Dialog/C1_Start_3", true ); }}
	
			//Term: Missions_Dialog/C1_Start_4
			public static string C1_Start_4 {get{ return Get("Missions_Dialog/C1_Start_4", true ); }}
	
			//Term: Missions_Dialog/C1_Start_5
			public static string C1_Start_5 {get{ return Get("Missions_Dialog/C1_Start_5", true ); }}
	
		}
	}
}
