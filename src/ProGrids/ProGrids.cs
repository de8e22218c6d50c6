using System;

namespace ProGrids {
	/// <summary>
	/// Axis mask, used to determine what axis the move tool should operate along.
	/// </summary>
	[Flags] public enum Axis {
		/// <summary>
		/// Absense of axis.
		/// </summary>
		None = 0,
		/// <summary>
		/// X Axis.
		/// </summary>
		X = 1 << 0,
		/// <summary>
		/// Y Axis.
		/// </summary>
		Y = 1 << 1,
		/// <summary>
		/// Z Axis.
		/// </summary>
		Z = 1 << 2,
		/// <summary>
		/// Inverse X Axis.
		/// </summary>
		NegX = 1 << 3,
		/// <summary>
		/// Inverse Y axis.
		/// </summary>
		NegY = 1 << 4,
		/// <summary>
		/// Inverse Z Axis.
		/// </summary>
		NegZ = 1 << 5
	}

	/// <summary>
	/// SnapUnit defines units of measurement for granularity snapping.
	/// </summary>
	public enum SnapUnit {
		/// <summary>
		/// The unit of measure.
		/// </summary>
		Meter,
		/// <summary>
		/// 1/100 meter.
		/// </summary>
		Centimeter,
		/// <summary>
		/// 1/1000 meter.
		/// </summary>
		Millimeter,
		/// <summary>
		/// A finger.
		/// </summary>
		Inch,
		/// <summary>
		/// 12 Inches.
		/// </summary>
		Foot,
		/// <summary>
		/// A large step.
		/// </summary>
		Yard,
		/// <summary>
		/// 206,264 Astronomical Units.
		/// </summary>
		Parsec
	}

}
