namespace DravoTec.NetIEClient
{
	/// <summary>
	/// Side of the chart where an element is docked.
	/// </summary>
	public enum DockArea
	{
		Left = 0,
		Top = 1,
		Right = 2,
		Bottom = 3,
	}

	/// <summary>
	/// Border where a background is painted.
	/// </summary>
	public enum DockBorder
	{
		/// <summary>
		/// None means no border-specific background. AdornmentInfo.dockBorder and PaintBackground
		/// take these values.
		/// </summary>
		None = 0,
		External = 1,
		Internal = 2,
	}

	/// <summary>
	/// Kind of chart element found by a hit test.
	/// </summary>
	public enum HitType
	{
		/// <summary>
		/// Values are explicit, so add new kinds with new numbers and existing values keep their
		/// meaning.
		/// </summary>
		None = 0,
		Background = 1,
		InsideArea = 2,
		Between = 3,
		Point = 4,
		Axis = 5,
		Title = 6,
		CustomGridLine = 7,
		Drag = 8,
		Crosshair = 9,
		Zoom = 10,
		Scroll = 11,
		LegendBox = 12,
		DataGrid = 13,
		Other = 14,
		AxisSection = 15,
	}
}
