using System;

namespace DravoTec.NetIEClient.Internal
{
	/// <summary>
	/// Style used to paint a command.
	/// </summary>
	[Flags]
	public enum CommandPaintStyle
	{
		/// <summary>
		/// The empty combination. Faded | Alpha gives 3.
		/// </summary>
		None = 0,
		Faded = 0x1,
		Alpha = 0x2
	}

	/// <summary>
	/// Toolbar command states.
	/// </summary>
	[Flags]
	public enum CommandStates
	{
		/// <summary>
		/// The toolbar command is checked.
		/// </summary>
		Checked = 0x01,
		/// <summary>
		/// The toolbar command is either enabled or disabled.
		/// </summary>
		Disabled = 0x02,
		/// <summary>
		/// The menu command is actually the menu title.
		/// </summary>
		MenuTitle = 0x04,
		/// <summary>
		/// The command is dirty and needs to be repainted.
		/// </summary>
		Dirty = 0x08,
		/// <summary>
		/// Indicates that the current state is list.
		/// </summary>
		SelectorList = 0x10,
		/// <summary>
		/// The command is dirty and needs to be repainted.
		/// </summary>
		DirtyList = 0x20
	}

	/// <summary>
	/// Defines an event handler for commands click event
	/// </summary>
	public delegate void CommandEventHandler( object sender, CommandsEventArgs e );

	/// <summary>
	/// Values are implicit, so Click is 0 and is what an unset field holds. Inserting a member
	/// shifts every later value.
	/// </summary>
	public enum CommandEventNotify
	{
		/// <summary>
		/// The command has been clicked and the nID field indicates the id
		/// of the command that has been clicked.
		/// </summary>
		Click,
		/// <summary>
		/// Requests the size of the current selector to be retrieved.
		/// </summary>
		GetSelectorLayout,
		/// <summary>
		/// Requests the number of sub-items in a dual selector.
		/// </summary>
		GetItemsCount,
	};
}
