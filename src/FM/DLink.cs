using System;

namespace FM
{
	/// <summary>
	/// A DNode with no members of its own; only its type sets it apart.
	/// </summary>
	[Serializable()]
	public class DLink : DNode
	{
		/// <summary>
		/// Basic Constructor
		/// </summary>
		public DLink()
		{
		}
	}
}
