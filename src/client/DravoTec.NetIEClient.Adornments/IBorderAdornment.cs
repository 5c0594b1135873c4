/*
 * Declares a border adornment whose only member is a settable color.
 */
using System.Drawing;

namespace DravoTec.NetIEClient.Adornments
{
	public interface IBorderAdornment
	{
		Color Color { get; set; }
	}
}
