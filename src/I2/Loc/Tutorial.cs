/*
 * Gives typed access to battle tutorial texts. Each property passes a constant "Tutorial/..." key
 * to the outer class's Get and returns the result, with no state kept between reads. Numeric
 * suffixes distinguish texts that share a topic, such as Begin_1 and Begin_2.
 */
namespace I2.Loc {
public static partial class ScriptLocalization {
	public static partial class Tutorial {
		public static string Battle_Tuto_Aggro_In_Melee_1 {
			get {
				return Get ("Tutorial/Battle_Tuto_Aggro_In_Melee_1");
			}
		}
		public static string Battle_Tuto_Armour_Types_1 {
			get {
				return Get ("Tutorial/Battle_Tuto_Armour_Types_1");
			}
		}
		public static string Battle_Tuto_Begin_1 {
			get {
				return Get ("Tutorial/Battle_Tuto_Begin_1");
			}
		}
		public static string Battle_Tuto_Begin_2 {
			get {
				return Get ("Tutorial/Battle_Tuto_Begin_2");
			}
		}
		/// <summary>
		/// Underscores separate the words of these terms, and the key after "Tutorial/" repeats the
		/// property name exactly. For example, Battle_Tuto_Begin_Turn_TP_1 becomes
		/// "Tutorial/Battle_Tuto_Begin_Turn_TP_1".
		/// </summary>
		public static string Battle_Tuto_Begin_Turn_Can_Use_Skill_Cognition_1 {
			get {
				return Get ("Tutorial/Battle_Tuto_Begin_Turn_Can_Use_Skill_Cognition_1");
			}
		}
		public static string Battle_Tuto_Begin_Turn_Can_Use_Skill_Cognition_2 {
			get {
				return Get ("Tutorial/Battle_Tuto_Begin_Turn_Can_Use_Skill_Cognition_2");
			}
		}
		public static string Battle_Tuto_Begin_Turn_TP_1 {
			get {
				return Get ("Tutorial/Battle_Tuto_Begin_Turn_TP_1");
			}
		}
		public static string Battle_Tuto_Begin_Turn_Troop_1 {
			get {
				return Get ("Tutorial/Battle_Tuto_Begin_Turn_Troop_1");
			}
		}
	}
}
}
