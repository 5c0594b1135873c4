using System.Drawing;

namespace DravoTec.NetIEClient.Internal
{
    /// <summary>
    /// The border painter to use when displaying a frame.
    /// </summary>
	public interface IBorderPainter
	{
		void DrawCorner(Graphics g, Point location, ContentAlignment alignment);
		void DrawMiddle(Graphics g, Rectangle target, ContentAlignment alignment);
        Size GetSize(ContentAlignment alignment);
	}

    /// <summary>
    /// This interface exposes all the ambient properties of the control frame.
    /// </summary>
    public interface IFrameAmbient : IAmbientDisplay
    {
        void UpdateMargin( RepaintFlags margins );
        /// <summary>
        /// Both sizes are ref, so callers must assign them before the call and read the results
        /// after it.
        /// </summary>
        void GetMargins(ref Size szLeftTop, ref Size szRightBottom);
        bool IsSerializing { get; }
    }
}
