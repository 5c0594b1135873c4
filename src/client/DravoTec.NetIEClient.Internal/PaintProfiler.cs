/*
 * Counts fills, draws, brushes and pens during a paint pass and writes them, with the elapsed
 * time, to trace output. Every method carries Conditional("DEBUGPAINT"), so calls to it are
 * dropped at compile time from callers built without that symbol. Start resets the counters and
 * the clock, and End reports them.
 */
using System;
using System.Diagnostics;


namespace DravoTec.NetIEClient.Internal
{
	/// <summary>
	/// Counts painting operations when DEBUGPAINT is defined.
	/// </summary>
	public sealed class PaintProfiler
	{
		static int s_nRectanglesFill;
		static int s_nRectanglesDraw;
		static int s_nPolygonsFill;
		static int s_nPolygonsDraw;
		static int s_nBrushes;
		static int s_nPens;
		/// <summary>
		/// Set by Start; an End without an earlier Start measures from DateTime.MinValue.
		/// </summary>
		static DateTime s_timeStart;

		[Conditional("DEBUGPAINT")]
		public static void Start()
		{
			s_nRectanglesFill = 0;
			s_nRectanglesDraw = 0;
			s_nPolygonsFill = 0;
			s_nPolygonsDraw = 0;
			s_nBrushes = 0;
			s_nPens = 0;
			s_timeStart = DateTime.Now;
		}

		[Conditional("DEBUGPAINT")]
		public static void End()
		{
			TimeSpan elapsed = DateTime.Now.Subtract( s_timeStart );
			Trace.WriteLine( string.Format( "PaintProfiler: {0} ms, rectangles filled {1}, rectangles drawn {2}, polygons filled {3}, polygons drawn {4}, brushes {5}, pens {6}",
				elapsed.TotalMilliseconds, s_nRectanglesFill, s_nRectanglesDraw, s_nPolygonsFill, s_nPolygonsDraw, s_nBrushes, s_nPens ) );
		}

		[Conditional("DEBUGPAINT")]
		public static void NewBrush()
		{
			// The counters are static, so every caller in the process adds to the same totals.
			s_nBrushes++;
		}

		[Conditional("DEBUGPAINT")]
		public static void NewPen()
		{
			s_nPens++;
		}

		[Conditional("DEBUGPAINT")]
		public static void NewRectangleFill()
		{
			s_nRectanglesFill++;
		}

		[Conditional("DEBUGPAINT")]
		public static void NewRectangleDraw()
		{
			s_nRectanglesDraw++;
		}

		[Conditional("DEBUGPAINT")]
		public static void NewPolygonFill()
		{
			s_nPolygonsFill++;
		}

		[Conditional("DEBUGPAINT")]
		public static void NewPolygonDraw()
		{
			s_nPolygonsDraw++;
		}
	}
}
