using System;
using System.Windows.Forms;

namespace FM
{
	/// <summary>
	/// Summary description for AiTreeNode.
	/// </summary>
	[Serializable]
	public class AiTreeNode : TreeNode
	{
		/// <summary>
		/// A plain TreeNode subtype with no added state.
		/// </summary>
		public AiTreeNode() : base()
		{

		}
	}
}
