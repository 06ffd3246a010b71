/*
 * Represents one feature node of a diagram tree, with a min..max cardinality and, in instance
 * diagrams, a selection state. Copies of a feature sit as same-named DFeature siblings. Select
 * adds a new copy while the cardinality allows it, Validate counts the selected copies against Min
 * and Max, and ResolveFeatureSelection creates copies ahead of time for mandatory features. The
 * binding times of node and diagram decide whether a feature is read-only or unavailable, and
 * selection calls do nothing outside an instance diagram.
 */
using System;

namespace FM
{
	/// <summary>
	/// Summary description for Feature.
	/// </summary>
	#region feature class
	[Serializable]
	public class DFeature : CardinalityHolder
	{
		private bool selected;
		/// <summary>
		/// Holds the copy from the last Select call that created one; it stays null until then.
		/// </summary>
		private DFeature lastAddedFeature=null;

		/// <summary>
		/// Adds the type and cardinality text, such as "0..1 (optional feature)", and, for instance
		/// diagrams only, the selection and validity lines to the base dump.
		/// </summary>
		protected override string Dump() 
		{
			string str="";
			str+=base.Dump();
			str+="Type: Feature\r\n";
			str+="Cardinality: "+Cardinality.Cardinality+" ";
			if(Mandatory) 
			{
				str+="(mandatory feature)";
			}
			if(Optional)
			{
				str+="(optional feature)";
			}
			str+="\r\n";
			if(this.Diagram.IsInstance) 
			{
				if(Selected) 
				{
					str+="Selected\r\n";
				}
				else 
				{
					str+="Deselected\r\n";
				}
				if(Validate()) 
				{
					str+="Cardinality validity: valid\r\n";
				}
				else 
				{
					str+="Cardinality validity: invalid\r\n";
				}
			}
			return str;
		}

		/// <summary>
		/// The default cardinality is 1..1; every constructor also imports the diagram's feature AI
		/// template items into the node.
		/// </summary>
		public DFeature(TreeNode parent, string ID) : base(parent,ID)
		{
			this.Cardinality.SetCardinality(1,1);
			this.AiItems.ImportAiItems(this.Diagram.NodeAiTemplates.FeatureAiItems);
		}

		/// <summary>
		/// Giving only a minimum yields min..*, because SetCardinality(min) turns Infinite on.
		/// </summary>
		public DFeature(TreeNode parent, string ID, int minCardinality) : base(parent,ID)
		{
			this.Cardinality.SetCardinality(minCardinality);
			this.AiItems.ImportAiItems(this.Diagram.NodeAiTemplates.FeatureAiItems);
		}

		public DFeature(TreeNode parent, string ID, int minCardinality, int maxCardinality) : base(parent,ID) 
		{
			this.Cardinality.SetCardinality(minCardinality,maxCardinality);
			this.AiItems.ImportAiItems(this.Diagram.NodeAiTemplates.FeatureAiItems);

		}

		public void ImportAiTemplate() 
		{
			this.AiItems.ImportAiItems(this.Diagram.NodeAiTemplates.FeatureAiItems);
		}

		public bool Selected
		{
			get 
			{
				if(this.Diagram.IsInstance) 
				{
					return selected;
				}
				else return false;
			}
			set 
			{
				if(this.Diagram.IsInstance) 
				{
					selected=value;
				}
				else return;
			}
		}

		public DFeature LastAddedFeature
		{
			get 
			{
				return lastAddedFeature;
			}
		}
        		
		/// <summary>
		/// Returns whether a new copy was created and stored in LastAddedFeature.
		/// </summary>
		public bool Select() 
		{			
			if(this.Diagram.IsInstance) 
			{
				bool created=false;
				bool valid=true;
				// Starts at 1 so that this node counts as one copy.
				int count=1;
			
				foreach(TreeNode fNode in GetNeighbours()) 
				{
					// The exact type test skips nodes whose type derives from DFeature.
					if(fNode.GetType()==typeof(DFeature)) 
					{
						DFeature feature=(DFeature) fNode;
						if(feature.Name==Name) 
						{
							count++;
							if(!feature.Selected) 
							{
								valid=false;
							}
						}
					}
				}
				// A new copy is added only when every same-named sibling is already selected, so
				// at most one unselected spare is added at a time. For example, with 0..3 and one
				// selected sibling, count is 2, which is below 3, so a copy is added; a third copy
				// gives count 3 and none is added.
				if(valid && (count<Cardinality.Max || Cardinality.Infinite)) 
				{
					lastAddedFeature=(DFeature) CloneTree();
					Parent.AddChildAfter(lastAddedFeature,this);
					created=true;
				}
				// The node is marked selected even when no copy is added.
				selected=true;				
				return created;
			}
			else return false;
		}

        public void Deselect() 
		{
			if(this.Diagram.IsInstance) 
			{
				selected=false;
			}
			else return;
		}

        public void ToggleSelect()
		{
			if(this.Diagram.IsInstance) 
			{
				selected=!selected;
			}
			else return;
		}

        public bool Mandatory {
			get
			{
				if(Cardinality.Min>0) 
				{
					return true;
				}
				else 
				{
					return false;
				}
			}
			// Assigning false changes nothing; only true resets the cardinality.
			set
			{
				if(value) 
				{
					Cardinality.SetCardinality(1,1);
				}
			}
		}

		public bool Optional {
			get
			{
				if(Cardinality.Min==0) 
				{
					return true;
				}
				else 
				{
					return false;
				}
			}
			set
			{
				if(value) 
				{
					Cardinality.SetCardinality(0,1);
				}
			}
		}

		/// <summary>
		/// Unavailable features and non-instances always count as valid. An invalid read-only
		/// feature (bound before the instance's time) clears CanBeValid on the diagram, so
		/// validation has a side effect.
		/// </summary>
		override public bool Validate() 
		{
			if(Unavailable || !this.Diagram.IsInstance) 
			{
				return true;
			}
			// Counts the selected same-named siblings plus this node. For example, with 1..2, this
			// node selected and one sibling selected give 2, which is valid; nothing selected
			// gives 0, which is below Min.
			int count=0;
			foreach(TreeNode fNode in GetNeighbours())
			{
				if(fNode.GetType()==typeof(DFeature)) 
				{
					DFeature feature=(DFeature) fNode;
					if(feature.Name==Name && feature.Selected) 
					{
						count++;
					}
				}
			}
			if(Selected)
			{
				count++;
			}

			if(count>=Cardinality.Min && (count<=Cardinality.Max || Cardinality.Infinite)) 
			{
				return true;
			}
			else 
			{
				if(ReadOnly) 
				{
					this.Diagram.CanBeValid=false;
				}
				return false;
			}
		}

		/// <summary>
		/// Copies the selection through the Selected property, so a clone made outside an instance
		/// diagram starts deselected.
		/// </summary>
		override public TreeNode Clone() {
			DFeature clone=(DFeature) base.Clone();
			clone.selected=this.Selected;
			return clone;
		}

		public bool ReadOnly 
		{
			get 
			{
				return this.NodeBindingTime.Before(this.Diagram.NodeBindingTime);
			}
		}

		public bool Unavailable 
		{//kada je BindingTime veci (kraci) od DiagramBindingTima
			get 
			{
				return this.Diagram.NodeBindingTime.Before(this.NodeBindingTime);
			}
		}
		
		/// <summary>
		/// For an editable mandatory feature, selects it and, when Min is greater than 1, adds
		/// Min-1 copies after it. It then adds unselected copies: one if the cardinality is
		/// infinite, otherwise Max-Min. For example, 2..4 gives one extra copy plus two unselected
		/// ones, so four nodes in all. The tmpNode chaining keeps the copies next to each other in
		/// order.
		/// </summary>
		override public void ResolveFeatureSelection()
		{
			base.ResolveFeatureSelection();
			if(!Unavailable && !ReadOnly && Mandatory)
			{
				selected=true;
				if(Cardinality.Min>1) 
				{
					TreeNode parent=Parent;
					DFeature lastNode=null;
					DFeature tmpNode=this;
					for(int i=1; i<Cardinality.Min; i++) 
					{
						lastNode=(DFeature) CloneTree();
						parent.AddChildAfter(lastNode,tmpNode);
						tmpNode=lastNode;
					}
					if(Cardinality.Infinite) 
					{
						lastNode=(DFeature) CloneTree();
						lastNode.selected=false;
						parent.AddChildAfter(lastNode,tmpNode);
					}
					else 
					{
						for(int i=Cardinality.Min; i<Cardinality.Max; i++)
						{
							lastNode=(DFeature) CloneTree();
							lastNode.selected=false;
							parent.AddChildAfter(lastNode,tmpNode);
							tmpNode=lastNode;
						}
					}
				}
			}
		}
	}
	#endregion feature class
}
