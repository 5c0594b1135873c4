/*
 * Wraps a System.Drawing Graphics and forwards drawing, text, image, transform, clip and
 * save/restore calls to it, adding composed operations such as rotated text and edge-by-edge
 * polygon outlines. The Smooth setter turns flags into the Graphics' SmoothingMode and
 * TextRenderingHint, and sets a switch that makes most fill methods turn anti-aliasing off around
 * each fill. Rotated text saves the transform, translates to a pivot, rotates, draws, then puts
 * the transform back. Dispose releases the Graphics when the wrapper owns it, plus any image
 * attached by FromImage.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace DravoTec.NetIEClient.Internal
{
    /// <summary>
    /// Capabilities of a graphics implementation.
    /// </summary>
    [Flags]
    public enum GraphicsExCaps
    {
        None = 0,
        Curve = 1,
        CurveAsPath = 2,
    }

    /// <summary>
    /// Provides a common interface to do the drawings.<br/>
    /// </summary>
    /// <remarks>
    /// All graphics are done through this interface.
    /// </remarks>
    public sealed  class GraphicsEx: IGraphicsEx
    {
        /// <summary>
        /// Constructs an instance of the GraphicsEx class.<br/>
        /// </summary>
        /// <param name="graphics">The graphics interface to use.</param>
        public GraphicsEx( Graphics graphics )
        {
            // The wrapper owns the Graphics by default, so Dispose will dispose it; fills keep the
            // current smoothing mode until Smooth changes the switch.
            m_graphics = graphics;
            m_bNoFillSmooth = false;
            m_bOwner = true;
        }

        /// <summary>
        /// Constructs an instance of the GraphicsEx class.<br/>
        /// </summary>
        /// <param name="graphics">The graphics interface to use.</param>
        /// <param name="owner">Indicates if the graphics is own.</param>
        public GraphicsEx( Graphics graphics, bool owner )
            : this( graphics )
        {
            // Runs after the chained constructor and overrides its default ownership; pass false
            // when the caller keeps disposing the Graphics itself.
            m_bOwner = owner;
        }

        /// <summary>
        /// The returned wrapper owns both the new Graphics and the image, so disposing the wrapper
        /// also disposes img.
        /// </summary>
        public static GraphicsEx FromImage( Image img )
        {
            Graphics graphics = Graphics.FromImage( img );
            GraphicsEx g = new GraphicsEx( graphics );
            g.m_image = img;
            return g;
        }

        #region IGraphicsEx Members

        /// <summary>
        /// Indicates the capabilities of the component.
        /// </summary>
        public GraphicsExCaps Caps
        {
            get
            {
                // Reports only Curve, never CurveAsPath; DrawCurve forwards straight to
                // Graphics.DrawCurve.
                return GraphicsExCaps.Curve;
            }
        }

        /// <summary>
        /// Gets or sets the underlying graphics.<br/>
        /// </summary>
        public Graphics Graphics
        {
            get
            {
                return m_graphics;
            }
            // Replaces the wrapped Graphics without disposing the previous one; ownership and
            // Dispose then apply to the new instance, and modes set earlier through Smooth or Clip
            // stay on the old one.
            set
            {
                m_graphics = value;
            }
        }

        /// <summary>
        /// The Graphics is disposed and cleared only when owned; an image attached by FromImage is
        /// disposed whatever the ownership.
        /// </summary>
        public void Dispose()
        {
            if( m_graphics != null )
            {
                if( m_bOwner )
                {
                    m_graphics.Dispose();
                    m_graphics = null;
                }
            }
            if( m_image != null )
            {
                m_image.Dispose();
            }
        }

        /// <summary>
        /// Goes through the int overload so the fill smoothing switch applies.
        /// </summary>
        public void FillRectangle( Brush brush, Rectangle r )
        {
            FillRectangle ( brush, r.X, r.Y, r.Width, r.Height );
        }

        /// <summary>
        /// Goes through the float overload so the fill smoothing switch applies.
        /// </summary>
        public void FillRectangle( Brush brush, RectangleF r )
        {
            FillRectangle ( brush, r.X, r.Y, r.Width, r.Height );
        }

        public SizeF MeasureString(string s, Font font )
        {
            return m_graphics.MeasureString( s, font );
        }

        public void DrawLine( Pen pen, int x, int y, int x2, int y2 )
        {
            m_graphics.DrawLine( pen, x, y, x2, y2 );
        }

        public void DrawLine( Pen pen, float x, float y, float x2, float y2 )
        {
            m_graphics.DrawLine( pen, x, y, x2, y2 );
        }

        public void DrawRectangle(Pen pen, int x, int y, int w, int h)
        {
            m_graphics.DrawRectangle( pen, x, y, w, h );
        }

        public void DrawRectangle(Pen pen, float x, float y, float w, float h)
        {
            m_graphics.DrawRectangle( pen, x, y, w, h );
        }

        public void DrawRectangle( Pen pen, Rectangle r )
        {
            m_graphics.DrawRectangle( pen, r );
        }

        /// <summary>
        /// Truncates each value toward zero, so (1.7, 2.2, 10.9, 5.5) draws as (1, 2, 10, 5),
        /// unlike the float overload which keeps fractions.
        /// </summary>
        public void DrawRectangle( Pen pen, RectangleF r )
        {
            DrawRectangle ( pen, (int) r.X, (int) r.Y, (int)r.Width, (int)r.Height );
        }

        /// <summary>
        /// When Smooth asked for border smoothing without fill smoothing, anti-aliasing is switched
        /// off for this fill only and set back to AntiAlias, the mode Smooth chose in that case, so
        /// only pen-drawn outlines are anti-aliased.
        /// </summary>
        public void FillRectangle(Brush brush, int x, int y, int w, int h)
        {
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.None;
            m_graphics.FillRectangle( brush, x, y, w, h );
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void FillRectangle(Brush brush, float x, float y, float w, float h)
        {
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.None;
            m_graphics.FillRectangle( brush, x, y, w, h );
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// Unlike the single-rectangle fills, this does not consult the fill smoothing switch and
        /// uses whatever mode is current.
        /// </summary>
        public void FillRectangles(Brush brush, Rectangle[] rects)
        {
            m_graphics.FillRectangles( brush, rects );
        }

        public void DrawEllipse(Pen pen, int x, int y, int w, int h)
        {
            m_graphics.DrawEllipse( pen, x, y, w, h );
        }

        public void DrawEllipse(Pen pen, float x, float y, float w, float h)
        {
            m_graphics.DrawEllipse( pen, x, y, w, h );
        }

        /// <summary>
        /// Height is measured in the units and resolution of the wrapped Graphics.
        /// </summary>
        public float GetFontHeight( Font font )
        {
            return font.GetHeight( m_graphics );
        }

        public void DrawString( string s, Font font, Brush brush, RectangleF r, StringFormat format )
        {
            m_graphics.DrawString( s, font, brush, r, format );
        }

        public void DrawString( string s, Font font, Brush brush, float x, float y, StringFormat format )
        {
            m_graphics.DrawString( s, font, brush, x, y, format );
        }

        public void DrawString( string s, Font font, Brush brush, int x, int y, StringFormat format )
        {
            m_graphics.DrawString( s, font, brush, x, y, format );
        }

        /// <summary>
        /// Rotates the text by angle degrees about ptCenter while laying it out in rect. For
        /// example, rect (10, 20, 100, 30) with centre (60, 35) becomes (-50, -15, 100, 30) around
        /// the rotated origin.
        /// </summary>
        public void DrawStringAngle( string s, Font font, Brush brush, RectangleF rect, StringFormat format, float angle, PointF ptCenter )
        {
            // The Transform getter returns a copy, so this snapshot is untouched by the translate
            // and rotate below and restores the exact prior transform.
            Matrix old = m_graphics.Transform;
            m_graphics.TranslateTransform( ptCenter.X, ptCenter.Y );
            m_graphics.RotateTransform( angle );
            // rect is a copy of the caller's value, so shifting it into pivot-relative coordinates
            // leaves the caller's rectangle unchanged. Without the shift, the text would be
            // displaced by the pivot twice.
            rect.Offset(-ptCenter.X, -ptCenter.Y);
            m_graphics.DrawString( s, font, brush, rect, format );
            m_graphics.Transform = old;
        }

        /// <summary>
        /// Drawing at the translated origin anchors the string at p and rotates it about p.
        /// </summary>
        public void DrawStringAngle( string s, Font font, Brush brush, PointF p, StringFormat format, float angle )
        {
            Point ptZero = new Point( 0, 0 );
            Matrix old = m_graphics.Transform;
            m_graphics.TranslateTransform( p.X, p.Y );
            m_graphics.RotateTransform( angle );
            m_graphics.DrawString( s, font, brush, ptZero, format );
            m_graphics.Transform = old;
        }

        public void FillPolygon( Brush brush, Point[] p )
        {
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.None;
            m_graphics.FillPolygon( brush, p );
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void FillPolygon( Brush brush, PointF[] p )
        {
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.None;
            m_graphics.FillPolygon( brush, p );
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void FillEllipse( Brush brush, int x, int y, int w, int h )
        {
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.None;
            m_graphics.FillEllipse( brush, x, y, w, h );
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void FillEllipse( Brush brush, float x, float y, float w, float h )
        {
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.None;
            m_graphics.FillEllipse( brush, x, y, w, h );
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void DrawArc( Pen pen, int x, int y, int w, int h, double dStartAngle, double dSweepAngle )
        {
            m_graphics.DrawArc( pen, x, y, w, h, (float)dStartAngle, (float)dSweepAngle );
        }

        public void DrawArc( Pen pen, float x, float y, float w, float h, double dStartAngle, double dSweepAngle )
        {
            m_graphics.DrawArc( pen, x, y, w, h, (float)dStartAngle, (float)dSweepAngle );
        }

        public void DrawPie( Pen pen, Rectangle r, double dStartAngle, double dSweepAngle )
        {
            m_graphics.DrawPie( pen, r, (float) dStartAngle, (float) dSweepAngle );
        }

        /// <summary>
        /// Same fill smoothing switch as the other fills; the angles are narrowed from double to
        /// float.
        /// </summary>
        public void FillPie( Brush brush, Rectangle r, double dStartAngle, double dSweepAngle )
        {
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.None;
            m_graphics.FillPie( brush, r, (float) dStartAngle, (float) dSweepAngle );
            if (m_bNoFillSmooth)
                m_graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// Paths are filled with the current smoothing mode; the fill switch is not consulted here.
        /// </summary>
        public void FillPath( Brush brush, GraphicsPath path )
        {
            m_graphics.FillPath( brush, path );
        }

        public void DrawPath( Pen pen, GraphicsPath path )
        {
            m_graphics.DrawPath( pen, path );
        }

        /// <summary>
        /// nStart and nCount pick a run of pt, and fTension is passed unchanged.
        /// </summary>
        public void DrawCurve( Pen pen, Point[] pt, int nStart, int nCount, float fTension )
        {
            m_graphics.DrawCurve( pen, pt, nStart, nCount, fTension );
        }

        /// <summary>
        /// Adds to the current transform rather than setting an absolute origin, so two calls with
        /// (10, 5) give a total offset of (20, 10). Undo it with Transform or Save and Restore.
        /// </summary>
        public void SetOrigin( int x, int y )
        {
            m_graphics.TranslateTransform( x, y );
        }

        public void DrawPolygon( Pen pen, PointF[] p )
        {
            m_graphics.DrawPolygon( pen, p );
        }

        public void DrawImage( Image image, float x, float y )
        {
            m_graphics.DrawImage( image, x, y );
        }

        /// <summary>
        /// Stretches the whole image, measured in pixels, to fill r.
        /// </summary>
        public void DrawImage( Image image, RectangleF r )
        {
            m_graphics.DrawImage( image, r, new RectangleF( 0, 0, image.Width, image.Height ), GraphicsUnit.Pixel );
        }

        /// <summary>
        /// Draws only the src part of the image, in pixels, at (x, y) without scaling.
        /// </summary>
        public void DrawImage( Image image, float x, float y, RectangleF src )
        {
            m_graphics.DrawImage( image, x, y, src, GraphicsUnit.Pixel );
        }

        /// <summary>
        /// The target rectangle is truncated to integers; the source region (x, y, w, h) is read in
        /// graphicsUnit with imgAttr applied.
        /// </summary>
        public void DrawImage( Image image, RectangleF rTarget, float x, float y, float w, float h, GraphicsUnit graphicsUnit, ImageAttributes imgAttr )
        {
            m_graphics.DrawImage( image, new Rectangle(
                (int) rTarget.X,
                (int) rTarget.Y,
                (int) rTarget.Width,
                (int) rTarget.Height ), x, y, w, h,
                graphicsUnit,
                imgAttr
                );
        }

        /// <summary>
        /// Chooses the rotation pivot from the format's alignments, so the aligned anchor point of
        /// rect stays in place while the text turns around it.
        /// </summary>
        public void DrawStringAngle( string s, Font font, Brush brush, RectangleF rect, StringFormat format, float angle)
        {
            StringAlignment horizAlign = format.Alignment;
            StringAlignment vertAlign = format.LineAlignment;
            float x, y;

            if (horizAlign == StringAlignment.Near)
            {
                // For right-to-left text the near edge is the right side.
                if ((format.FormatFlags & StringFormatFlags.DirectionRightToLeft) != 0)
                    x = rect.Right;
                else
                    x = rect.X;
            }
            else
            {
                if (horizAlign == StringAlignment.Center)
                {
                    // Float division keeps halves and the +1 nudges the pivot half a unit right.
                    // For example, X 10 with Width 99 gives 10 + 50 = 60, and Width 100 gives
                    // 60.5.
                    x = rect.X + (rect.Width + 1) / 2;
                }
                else	// horizAlign == StringAlignment.Far
                {
                    x = rect.Right;
                }
            }
            if (vertAlign == StringAlignment.Near)
            {
                y = rect.Y;
            }
            else
            {
                if (vertAlign == StringAlignment.Center)
                {
                    // Same centring as the horizontal case, applied to Y and Height.
                    y = rect.Y + (rect.Height + 1) / 2;
                }
                else
                {
                    // Far alignment anchors at the bottom edge.
                    y = rect.Bottom;
                }
            }

            DrawStringAngle( s, font, brush, rect, format, angle, new PointF( x, y ) );
        }

        public void DrawPolygon( Pen pen, Point[] p )
        {
            m_graphics.DrawPolygon( pen, p );
        }

        /// <summary>
        /// Draws each edge as a separate line, then the closing edge from the last point back to
        /// the first. A single point draws one zero-length line; an empty array throws
        /// IndexOutOfRangeException on the closing edge.
        /// </summary>
        public void DrawPolygonBorder( Pen pen, Point[] p )
        {
            int cCount = p.Length;
            for (int i=1; i<cCount; i++)
            {
                m_graphics.DrawLine( pen, p[i-1].X, p[i-1].Y, p[i].X, p[i].Y );
            }
            m_graphics.DrawLine( pen, p[cCount-1].X, p[cCount-1].Y, p[0].X, p[0].Y );
        }

        public void DrawImage( Image image, int x, int y )
        {
            m_graphics.DrawImage( image, x, y );
        }

        public void DrawImage( Image image, int x, int y, Rectangle src )
        {
            m_graphics.DrawImage( image, x, y, src, GraphicsUnit.Pixel );
        }

        public void DrawImage( Image image, Rectangle rTarget, int x, int y, int w, int h, GraphicsUnit graphicsUnit, ImageAttributes imgAttr )
        {
            m_graphics.DrawImage( image, rTarget, x, y, w, h, graphicsUnit, imgAttr );
        }

        public void RenderToolBarCommand( int commandId, IUIObject uiObject, Rectangle bounds )
        {
        }

        public SmoothFlags Smooth
        {
            get
            {
                return m_smooth;
            }
            set
            {
                // The hint stays SystemDefault when TextSystem is set.
                TextRenderingHint hint = TextRenderingHint.SystemDefault;
                m_smooth = value;
                // With neither Fill nor Border set, anti-aliasing is off for everything and fills
                // need no switching.
                if( ( m_smooth & ( SmoothFlags.Fill | SmoothFlags.Border ) ) == 0 )
                {
                    m_graphics.SmoothingMode = SmoothingMode.None;
                    m_bNoFillSmooth = false;
                }
                else if( ( m_smooth & SmoothFlags.Border ) != 0 )
                {
                    // Border on turns anti-aliasing on; if Fill is clear, each fill method
                    // suspends it for its own call.
                    m_graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    if( ( m_smooth & SmoothFlags.Fill ) == 0 ) m_bNoFillSmooth = true;
                }
                if( ( m_smooth & SmoothFlags.TextSystem ) == 0 )
                {
                    // Text selects grid-fitted ClearType, otherwise one-bit grid-fitted text;
                    // Border | Text thus gives anti-aliased lines with ClearType text.
                    if( ( m_smooth & SmoothFlags.Text ) != 0 ) hint = TextRenderingHint.ClearTypeGridFit;
                    else hint = TextRenderingHint.SingleBitPerPixelGridFit;
                }
                m_graphics.TextRenderingHint = hint;
            }
        }

        public object CurrentObject
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public IPaintDCHost CurrentHost
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public Region Clip
        {
            get
            {
                return m_clip;
            }
            // null removes clipping through ResetClip. The getter returns the stored region, not
            // the Graphics' live clip, so clips changed directly on Graphics are not reflected.
            set
            {
                if( value != null )
                {
                    m_graphics.Clip = value;
                }
                else
                {
                    m_graphics.ResetClip();
                }
                m_clip = value;
            }
        }

        /// <summary>
        /// These calls compose with the current transform in the given order, as SetOrigin does.
        /// </summary>
        public void MultiplyTransform( Matrix matrix, MatrixOrder matrixOrder )
        {
            m_graphics.MultiplyTransform( matrix, matrixOrder );
        }

        public void RotateTransform( float angle, MatrixOrder matrixOrder )
        {
            m_graphics.RotateTransform( angle, matrixOrder );
        }

        public void ScaleTransform( float sx, float sy, MatrixOrder matrixOrder )
        {
            m_graphics.ScaleTransform( sx, sy, matrixOrder );
        }

        public void TranslateTransform( float dx, float dy, MatrixOrder matrixOrder )
        {
            m_graphics.TranslateTransform( dx, dy, matrixOrder );
        }

        /// <summary>
        /// Getting returns a copy from Graphics; changes to that matrix take effect only once it is
        /// assigned back.
        /// </summary>
        public Matrix Transform
        {
            get
            {
                return m_graphics.Transform;
            }
            set
            {
                m_graphics.Transform = value;
            }
        }

        /// <summary>
        /// Pair each Save with a Restore on the same wrapper; Restore rolls back the Graphics'
        /// transform, clip and modes, but not the m_clip and m_smooth fields.
        /// </summary>
        public GraphicsState Save()
        {
            return m_graphics.Save();
        }

        public void Restore( GraphicsState state )
        {
            m_graphics.Restore( state );
        }

        #endregion

        Graphics m_graphics;
        /// <summary>
        /// Last value given to Smooth; reading Smooth returns this, not what the Graphics currently
        /// uses.
        /// </summary>
        SmoothFlags m_smooth;
        /// <summary>
        /// Becomes true only when Smooth is set with Border but not Fill; it makes the fill methods
        /// drop anti-aliasing around each call.
        /// </summary>
        bool m_bNoFillSmooth;
        /// <summary>
        /// Region last assigned through Clip, or null.
        /// </summary>
        Region m_clip;
        /// <summary>
        /// Set only by FromImage and disposed with the wrapper.
        /// </summary>
        Image m_image;
        /// <summary>
        /// Decides whether Dispose disposes m_graphics; true unless the two-argument constructor
        /// says otherwise.
        /// </summary>
        bool m_bOwner;
    }
}
