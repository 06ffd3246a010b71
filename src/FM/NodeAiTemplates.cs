/*
 * Keeps three AI item template sets, for diagrams, features and projects, each created empty by
 * the constructor; DFeature imports FeatureAiItems into each new feature node.
 */
using System;

namespace FM
{
	/// <summary>
	/// Summary description for NodeAiTemplates.
	/// </summary>
	[Serializable]
	public class NodeAiTemplates
	{
		private AiItems diagramAiItems;
		private AiItems featureAiItems;
		private AiItems projectAiItems;

		public AiItems DiagramAiItems 
		{
			get { return diagramAiItems; }
		}

		public AiItems FeatureAiItems 
		{
			get { return featureAiItems; }
		}
		
		public AiItems ProjectAiItems 
		{
			get { return projectAiItems; }
		}

		public NodeAiTemplates()
		{
			diagramAiItems=new AiItems();
			featureAiItems=new AiItems();
			projectAiItems=new AiItems();
		}
		
		/// <summary>
		/// Replaces each reference copied by MemberwiseClone with that set's own Clone, so the
		/// clone does not hold the original's AiItems objects.
		/// </summary>
		public NodeAiTemplates Clone() 
		{
			NodeAiTemplates nat=(NodeAiTemplates) MemberwiseClone();
			nat.diagramAiItems=diagramAiItems.Clone();
			nat.featureAiItems=featureAiItems.Clone();
			nat.projectAiItems=projectAiItems.Clone();
			return nat;
		}

	}
}
