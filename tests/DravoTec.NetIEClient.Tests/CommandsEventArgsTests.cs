/*
 * Checks that a CommandEventHandler delivers CommandsEventArgs unchanged and what the two
 * constructors fill in.
 */
using DravoTec.NetIEClient.Internal;
using Xunit;

namespace DravoTec.NetIEClient.Tests
{
	public class CommandsEventArgsTests
	{
		[Fact]
		public void HandlerReceivesTheCommandThatWasClicked()
		{
			CommandsEventArgs received = null;
			CommandEventHandler handler = ( sender, e ) => received = e;

			// The two-argument form sets only the ids; the positions default to -1, the control to
			// null and the notification to Click.
			handler( this, new CommandsEventArgs( 12, 3 ) );
			Assert.Equal( CommandEventNotify.Click, received.nNotify );
			Assert.Equal( 12, received.nID );
			Assert.Equal( 3, received.nID2 );
			Assert.Equal( -1, received.nPos );
			Assert.Equal( -1, received.nPos2 );
			Assert.Null( received.control );

			object toolbar = new object();
			handler( this, new CommandsEventArgs( toolbar, 4, 12, 1, 3 ) );
			Assert.Same( toolbar, received.control );
			Assert.Equal( 4, received.nPos );
			Assert.Equal( 1, received.nPos2 );
		}
	}
}
