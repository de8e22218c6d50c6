/*
 * Exposes the localized sector-unlock texts as static string properties. Each getter builds no
 * text itself; it passes a fixed "SectorUnlock/..." key to the outer class's static Get on every
 * read and returns that result. Six sector names appear, each with a Title and a Description
 * entry.
 */
namespace I2.Loc {
public static partial class ScriptLocalization {
	public static class SectorUnlock {
		/// <summary>
		/// The key is the category "SectorUnlock", a slash and the term name, here
		/// "SectorUnlock/AgrolekhDescription". It must match the term in the localization data
		/// exactly, because renaming the property alone leaves the lookup string unchanged.
		/// </summary>
		public static string AgrolekhDescription {
			get {
				return Get ("SectorUnlock/AgrolekhDescription");
			}
		}
		public static string AgrolekhTitle {
			get {
				return Get ("SectorUnlock/AgrolekhTitle");
			}
		}
		public static string EkropisDescription {
			get {
				return Get ("SectorUnlock/EkropisDescription");
			}
		}
		public static string EkropisTitle {
			get {
				return Get ("SectorUnlock/EkropisTitle");
			}
		}
		public static string MhelobDescription {
			get {
				return Get ("SectorUnlock/MhelobDescription");
			}
		}
		public static string MhelobTitle {
			get {
				return Get ("SectorUnlock/MhelobTitle");
			}
		}
		public static string NeftuskDescription {
			get {
				return Get ("SectorUnlock/NeftuskDescription");
			}
		}
		public static string NeftuskTitle {
			get {
				return Get ("SectorUnlock/NeftuskTitle");
			}
		}
		public static string SzaregonDescription {
			get {
				return Get ("SectorUnlock/SzaregonDescription");
			}
		}
		public static string SzaregonTitle {
			get {
				return Get ("SectorUnlock/SzaregonTitle");
			}
		}
		public static string UbjaoDescription {
			get {
				return Get ("SectorUnlock/UbjaoDescription");
			}
		}
		public static string UbjaoTitle {
			get {
				return Get ("SectorUnlock/UbjaoTitle");
			}
		}
	}
}
}
