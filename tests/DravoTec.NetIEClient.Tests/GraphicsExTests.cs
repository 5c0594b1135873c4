/*
 * Pins GraphicsEx behaviour by drawing onto small bitmaps and reading pixels or Graphics settings
 * back: drawing through the interface, how Smooth flags map to smoothing and text hints, fills
 * staying hard-edged under Border alone, clip removal and disposal of an unowned Graphics.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using DravoTec.NetIEClient.Internal;
using Xunit;

namespace DravoTec.NetIEClient.Tests
{
	public class GraphicsExTests
	{
		static void AssertColor( Color expected, Color actual )
		{
			// Compares by ARGB value, since Color equality also compares names and a known color
			// differs from the same pixel read back.
			Assert.Equal( expected.ToArgb(), actual.ToArgb() );
		}

		[Fact]
		public void DrawsThroughIGraphicsExOnABitmap()
		{
			Bitmap bitmap = new Bitmap( 40, 40 );
			using( IGraphicsEx gx = GraphicsEx.FromImage( bitmap ) )
			{
				gx.FillRectangle( Brushes.Red, new Rectangle( 2, 2, 6, 6 ) );
				gx.DrawPolygonBorder( Pens.Blue, new Point[] { new Point( 10, 10 ), new Point( 30, 10 ), new Point( 30, 30 ) } );

				AssertColor( Color.Red, bitmap.GetPixel( 4, 4 ) );
				AssertColor( Color.Blue, bitmap.GetPixel( 20, 10 ) );
				AssertColor( Color.Blue, bitmap.GetPixel( 30, 20 ) );
				// (20, 20) lies on the edge from (30, 30) back to (10, 10), so blue there shows
				// the polygon is closed.
				AssertColor( Color.Blue, bitmap.GetPixel( 20, 20 ) );	// closing edge, back to the first point
				// A new Bitmap starts fully transparent, so alpha 0 means nothing was drawn at
				// these points outside the shapes.
				Assert.Equal( 0, bitmap.GetPixel( 9, 4 ).A );
				Assert.Equal( 0, bitmap.GetPixel( 15, 25 ).A );
			}
		}

		[Fact]
		public void SmoothMapsFlagsToSmoothingAndTextHints()
		{
			using( Bitmap bitmap = new Bitmap( 8, 8 ) )
			using( Graphics graphics = Graphics.FromImage( bitmap ) )
			{
				GraphicsEx gx = new GraphicsEx( graphics, false );
				gx.Smooth = SmoothFlags.Border | SmoothFlags.Text;
				Assert.Equal( SmoothingMode.AntiAlias, graphics.SmoothingMode );
				Assert.Equal( TextRenderingHint.ClearTypeGridFit, graphics.TextRenderingHint );
				gx.Smooth = SmoothFlags.None;
				Assert.Equal( SmoothingMode.None, graphics.SmoothingMode );
				Assert.Equal( TextRenderingHint.SingleBitPerPixelGridFit, graphics.TextRenderingHint );
				gx.Smooth = SmoothFlags.Text | SmoothFlags.TextSystem;
				Assert.Equal( TextRenderingHint.SystemDefault, graphics.TextRenderingHint );
			}
		}

		[Fact]
		public void UnderBorderAloneFillsAreNotSmoothed()
		{
			Bitmap hard = new Bitmap( 10, 10 ), soft = new Bitmap( 10, 10 );
			using( GraphicsEx gxHard = GraphicsEx.FromImage( hard ) )
			using( GraphicsEx gxSoft = GraphicsEx.FromImage( soft ) )
			{
				gxHard.Smooth = SmoothFlags.Border;
				gxSoft.Smooth = SmoothFlags.Border | SmoothFlags.Fill;
				gxHard.FillRectangle( Brushes.Black, 2.5f, 2.5f, 5f, 5f );
				gxSoft.FillRectangle( Brushes.Black, 2.5f, 2.5f, 5f, 5f );

				Assert.Equal( SmoothingMode.AntiAlias, gxHard.Graphics.SmoothingMode );
				// The rectangle's left edge at 2.5 half covers column 2, so anti-aliasing would
				// give partial alpha; the hard copy must be 0 or 255 even though its Graphics
				// reports AntiAlias.
				Assert.Contains( hard.GetPixel( 2, 5 ).A, new int[] { 0, 255 } );
				Assert.InRange( soft.GetPixel( 2, 5 ).A, 1, 254 );
			}
		}

		[Fact]
		public void ClipLimitsFillsUntilLifted()
		{
			Bitmap bitmap = new Bitmap( 20, 20 );
			using( GraphicsEx gx = GraphicsEx.FromImage( bitmap ) )
			{
				gx.Clip = new Region( new Rectangle( 0, 0, 10, 20 ) );
				gx.FillRectangle( Brushes.Red, 0, 0, 20, 20 );
				AssertColor( Color.Red, bitmap.GetPixel( 5, 5 ) );
				Assert.Equal( 0, bitmap.GetPixel( 15, 5 ).A );

				gx.Clip = null;
				gx.FillRectangle( Brushes.Red, 0, 0, 20, 20 );
				AssertColor( Color.Red, bitmap.GetPixel( 15, 5 ) );
			}
		}

		[Fact]
		public void DisposeLeavesAGraphicsItDoesNotOwn()
		{
			using( Bitmap bitmap = new Bitmap( 4, 4 ) )
			using( Graphics graphics = Graphics.FromImage( bitmap ) )
			{
				// Passing false means the wrapper does not own the Graphics, so after Dispose the
				// Graphics must still draw.
				new GraphicsEx( graphics, false ).Dispose();
				graphics.Clear( Color.Red );
				AssertColor( Color.Red, bitmap.GetPixel( 1, 1 ) );
			}
		}
	}
}
