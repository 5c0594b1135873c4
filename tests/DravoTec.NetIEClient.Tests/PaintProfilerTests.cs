/*
 * Checks that PaintProfiler.End writes a report of the counts gathered since Start to the Trace
 * listeners, with zero for counters never hit.
 */
using System.Diagnostics;
using System.IO;
using DravoTec.NetIEClient.Internal;
using Xunit;

namespace DravoTec.NetIEClient.Tests
{
	public class PaintProfilerTests
	{
		[Fact]
		public void EndReportsTheCountsToTrace()
		{
			StringWriter writer = new StringWriter();
			TextWriterTraceListener listener = new TextWriterTraceListener( writer );
			Trace.Listeners.Add( listener );
			try
			{
				PaintProfiler.Start();
				PaintProfiler.NewRectangleFill();
				PaintProfiler.NewRectangleFill();
				PaintProfiler.NewPen();
				PaintProfiler.End();
				// Flushed before the listener is removed so the report is in the StringWriter when
				// read.
				listener.Flush();
			}
			finally
			{
				// Removed in finally so the listener does not collect trace output from other
				// tests.
				Trace.Listeners.Remove( listener );
			}

			string report = writer.ToString();
			Assert.Contains( "rectangles filled 2,", report );
			Assert.Contains( "pens 1", report );
			Assert.Contains( "rectangles drawn 0,", report );
			Assert.Contains( "polygons filled 0,", report );
			Assert.Contains( "polygons drawn 0,", report );
			Assert.Contains( "brushes 0,", report );
		}
	}
}
