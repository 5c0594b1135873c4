/*
 * Holds the data for a command notification as public, mutable fields; both constructors mark it
 * as a Click and set the command and sub-command ids.
 */
using System;
using System.Drawing;

namespace DravoTec.NetIEClient.Internal
{
	/// <summary>
	/// Event data for toolbar and menu commands.
	/// </summary>
	public sealed class CommandsEventArgs: EventArgs
	{
		public const int ClickCommandId = -1;
		public CommandEventNotify nNotify;
		public int nPos;
		public int nID;
		public int nPos2;
		public int nID2;
		public object control;
		public Size size;
		public IUIObject uiObject;
		public bool bContinue;

		public CommandsEventArgs( int commandId, int subCommandId )
		{
			this.nNotify = CommandEventNotify.Click;
			this.nID = commandId;
			this.nID2 = subCommandId;
			// -1 marks both positions as unknown when only ids are given, and the source control
			// stays null.
			this.nPos = this.nPos2 = -1;
			this.control = null;
		}

		public CommandsEventArgs( object source, int commandPosition, int commandId, int subCommandPosition, int subCommandId )
		{
			this.nNotify = CommandEventNotify.Click;
			this.nID = commandId;
			this.nID2 = subCommandId;
			this.nPos = commandPosition;
			this.nPos2 = subCommandPosition;
			this.control = source;
		}
	}
}
