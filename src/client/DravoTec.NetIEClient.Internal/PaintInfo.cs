using System;

namespace DravoTec.NetIEClient.Internal
{
	/// <summary>
	/// A user interface object, such as a toolbar or a menu, that holds commands.
	/// </summary>
	public interface IUIObject
	{
	}

	/// <summary>
	/// State of the painting in progress, handed to adornments.
	/// </summary>
	public struct PaintInfo
	{
	}

	/// <summary>
	/// Parts of the frame to repaint.
	/// </summary>
	[Flags]
	public enum RepaintFlags
	{
		/// <summary>
		/// The only named value, so no part is flagged.
		/// </summary>
		None = 0,
	}
}
