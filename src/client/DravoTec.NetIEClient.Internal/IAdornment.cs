using System;
using System.Drawing;

namespace DravoTec.NetIEClient.Internal
{
	/// <summary>
	/// Element ID in AdornmentElement
	/// </summary>
	public enum AdornmentElement
	{
		MainTitle = 0,
		BackColor,
	}

	/// <summary>
	/// Item ID on queries of size and drawing.
	/// </summary>
	public enum AdornmentItem
	{
		/// <summary>
		/// Selects the part handled by IAdornment.Draw and RecalcLayout.
		/// </summary>
		Border = 0,
		InternalBorder,
		InternalRectBorder,
		Background,
	}

	/// <summary>
	/// Chart elements whose color can be queried.
	/// </summary>
	public enum ElementColor
	{
		Background = 0,
		AlternateBackground = 1,
		InsideBackground = 2,
		Border = 3,
		AxesAndGridlines = 4,
		AxesAlternate = 5,
		CustomGridLines = 6,
		AxisSections = 7,
		AxisLabels = 8,
		PointLabels = 9,
		MarkerBorder = 10,
		TitlesFore = 11,
		TitlesBack = 12,
		LegendText = 13,
		LegendBackground = 14,
		DataBack = 15,
		DataFore = 16,
		DataBackAlternate = 17,
		DataForeAlternate = 18,
		DataTitlesBack = 19,
		DataTitlesFore = 20,
		DataGridlines = 21,
		DataBackground = 22,
		HighlightBorder = 23,
		HighlightText = 24,
		HighlightBackText = 25,
		BorderLight = 26,
		BorderVivid = 27,
		/// <summary>
		/// Count of the elements above, not a color itself. Keep it last and one above the highest
		/// value when adding elements.
		/// </summary>
		NumElements = 28,
	}

	/// <summary>
	/// Flags to support the adornment drawing.
	/// </summary>
	[Flags]
	public enum AdornmentFlags
	{
		/// <summary>
		/// The adornment wants to do the painting in the drawing query.
		/// </summary>
		Paint = 0x1,
		/// <summary>
		/// The adornment supports advanced DIB drawing.
		/// </summary>
		AdvancedDIB = 0x2,
		/// <summary>
		/// The adornment wants to be drawn in the whole rectangle surface in
		/// the border query. In this case, the return value of the RecalcLayout
		/// method is not used.
		/// </summary>
		FullBorder = 0x4,
		/// <summary>
		/// Indicates the adornment wants to be notified when a internal part
		/// of the chart is being drawn.
		/// </summary>
		InternalLine = 0x8,
		/// <summary>
		/// This flags indicates the control will do its own double buffer.
		/// </summary>
		DoubleBuffer = 0x10,
		/// <summary>
		/// This flags indicates the control can print this adornment.
		/// </summary>
		Printable = 0x20
	}

	/// <summary>
	/// Base of IFrameAmbient, which adds margins and serialization state.
	/// </summary>
	public interface IAmbientDisplay
	{
		Color GetElementColor( ElementColor element);
		Font AmbientFont { get; }
		void Repaint();
		int LogicalToPhysical(int n);
		void ShowContextMenu( Point location, IUIObject uiObject, bool screenCoordinates );

        void RecalcLayout();
	}


	/// <summary>
	/// Let adornment to obtain some services from the chart and the adornment
    /// host to update the layout.
	/// </summary>
	public interface IAdornmentHost
	{
		object GetElementInfo( IGraphicsEx gx, AdornmentElement element );
		void SetElementInfo( AdornmentElement element, object data );
		void DrawElement( IGraphicsEx gx, AdornmentElement element, ref Rectangle rPos );
		void PaintBackground( ref PaintInfo paintInfo, ref Rectangle r, DockBorder dockBorder );
		void Refresh();
		void RecalcLayout( bool fullLayout );
		void OnAdornmentDirty( bool recalcLayout, bool fullLayout );
		IFrameAmbient FrameAmbient { get; }
	}

    public interface IAdornment : System.IDisposable
    {
		/// <summary>
		/// r, info and paintInfo are passed by ref, so changes the adornment makes reach the
		/// caller.
		/// </summary>
		AdornmentFlags Draw( AdornmentItem adornment, IGraphicsEx gx,
			 ref Rectangle r, ref AdornmentInfo info, ref PaintInfo paintInfo );
		AdornmentFlags Flags { get; }
		/// <summary>
		/// Both rectangles are passed by ref and may be adjusted by the implementation.
		/// </summary>
		void RecalcLayout( AdornmentItem adornment, ref Rectangle r, ref Rectangle rBack, int nParam );


		Color Color { get; set; }
		IAdornmentHost Host { get; set; }

		/// <summary>
		/// Every implementation must assign both out values, even when there is no offset.
		/// </summary>
		void GetInternalOffset( IAdornment adornment, DockArea dockArea, out int nFrom, out int nTo );
		void Draw(Graphics g, Rectangle r, Color clrExternal);
    }

	/// <summary>
	/// A value type, copied on assignment, so Draw takes it by ref for updates to reach the caller.
	/// </summary>
	public struct AdornmentInfo
	{
		public IAdornmentHost host;
		public IAdornment adornmentOutside;
		public IAdornment adornmentBack;
		public int nParam;
		public Color clrBack;
		public Color clrExternal;
		public Rectangle rBack;
		public bool bNoBack;
		public bool bNoAdornment;
		public Point ptOffset;
		public DockBorder dockBorder;
	};
}
