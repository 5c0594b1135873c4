/*
 * Paints a 320 by 240 sample chart frame through IGraphicsEx and saves the bitmap as a PNG to the
 * path given as the first command-line argument.
 */
using System.Drawing;
using System.Drawing.Imaging;
using DravoTec.NetIEClient.Internal;

namespace DravoTec.NetIEClient.Example
{
	/// <summary>
	/// Draws a small chart frame through GraphicsEx and saves it as a PNG to the path given.
	/// </summary>
	static class Program
	{
		static void Main( string[] args )
		{
			Bitmap bitmap = new Bitmap( 320, 240 );
			using( IGraphicsEx gx = GraphicsEx.FromImage( bitmap ) )
			using( Pen pen = new Pen( Color.Navy, 3 ) )
			using( Font font = new Font( FontFamily.GenericSansSerif, 14 ) )
			{
				// Set before any drawing, so fill, border and text smoothing all apply to the
				// calls below.
				gx.Smooth = SmoothFlags.Fill | SmoothFlags.Border | SmoothFlags.Text;
				gx.FillRectangle( Brushes.WhiteSmoke, 0, 0, 320, 240 );
				Point[] polygon = { new Point( 80, 200 ), new Point( 170, 30 ), new Point( 290, 200 ), new Point( 180, 150 ) };
				gx.FillPolygon( Brushes.SteelBlue, polygon );
				// The outline is drawn after the fill so the navy border stays on top of it.
				gx.DrawPolygonBorder( pen, polygon );
				gx.DrawStringAngle( "DravoTec chart", font, Brushes.DarkRed, new PointF( 40, 40 ), StringFormat.GenericDefault, 90 );
				bitmap.Save( args[0], ImageFormat.Png );
			}
		}
	}
}
