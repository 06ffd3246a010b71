using System;
using System.Collections;
using System.Windows.Forms;

namespace FM
{
    /// <summary>
    /// The diagram class provides a basic container for a single class
    /// providing generic storage in its children attribute
    /// </summary>    
    [Serializable]
    public class Diagram : DNode
    {
        private bool canBeValid;

        // Inserted for purposes of dependency rule overriding
        private DefaultDependencyRules defaultDependencyRules;

        // Insert for configuration knowledge constraints and validity computation
        private Constraints constraints;

        // Instance handling        
        private bool isInstance;

        public bool CanBeValid 
        {
            get 
            {
                return canBeValid;
            }
            set 
            {
                canBeValid = value;
            }
        }

        // AI Items Templates for this particular diagram 
        public NodeAiTemplates NodeAiTemplates
        {
            get
            {
                return this.Project.NodeAiTemplates;
            }
        }

        /// <summary>
        /// return a reference to this diagram's default filters
        /// </summary>
        /// <returns></returns>
        public DefaultDependencyRules DefaultDependencyRules
        {
            get
            {
                return defaultDependencyRules;
            }
        }

        /// <summary>
        /// Get a reference to this concepts constraint node
        /// </summary>
        public Constraints Constraints
        {
            get 
            {
                return constraints;
            }
        }

        public bool IsInstance 
        {
            get 
            {
                return isInstance;
            }
        }

        /// <summary>
        /// The label of a Diagram refers to a concept declaration
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="isInstance"></param>
        /// <param name="ID"></param>
        public Diagram(DNode parent, bool isInstance, string ID) : base(parent, ID)
        {
            defaultDependencyRules = new DefaultDependencyRules(this);
            constraints = new Constraints(this);
            this.isInstance = isInstance;
            // The Project lookup walks the parent chain, so a diagram needs a Project above it to
            // be built.
            this.AiItems.ImportAiItems(this.Project.NodeAiTemplates.DiagramAiItems);
        }

        /// <summary>
        /// Call for the import from the Template file
        /// </summary>
        public void ImportAiTemplate()
        {
        this.AiItems.ImportAiItems(this.Project.NodeAiTemplates.DiagramAiItems);
        }

        /// <summary>
        /// Just a helper function to get from ui input to diagram creation
        /// Normally new diagrams are concepts (declarations) unless a diagram
        /// was cloned and resolved to an instance later
        /// </summary>
        /// <param name="ID"></param>
        public Diagram AddDiagram(string ID)
        {
            Diagram d = new Diagram(this, false, ID);
            return d;
        }

        /// <summary>
        /// concepts are not instances and vice versa
        /// </summary>
        /// <returns></returns>
        public bool isConcept()
        {
            return !IsInstance;
        }

        /// <summary>
        /// Checks the current value in the AiItems reserved for the instantiation time
        /// </summary>
        public string InstantiationTime
        {
            get
            {
                //Only show binding time of instance
                if (!(Project.BindingTime == null || AiItems.GetAi(Project.BindingTime.Key) == null))
                    return AiItems.GetAi(Project.BindingTime.Key).CurrentValue;
                else
                    return "binding time";
            }
        }

        /// <summary>
        /// Clones the diagram together with its dependency rules and constraints
        /// </summary>
        /// <returns></returns>
        public override TreeNode Clone()
        {
            Diagram d = (Diagram)base.Clone();
            // Rules and constraints are rebuilt against the clone so they refer to it, not to the
            // source.
            d.defaultDependencyRules = this.defaultDependencyRules.Clone(d);
            d.constraints = this.constraints.Clone(d);
            return d;
        }

        /// <summary>
        /// Copy a complete diagram as instance after setting
        /// the instantiation time. This is not the same as cloning,
        /// otherwise code doubles would be added!!!
        /// </summary>
        /// <param name="instTime"></param>
        /// <returns></returns>
        public Diagram CreateInstance(string instTime)
        {
            Diagram inst = (Diagram)Clone();
                        
            inst.isInstance = true;
            // The binding time key is read from this diagram's project; the clone is still
            // parentless here and has none.
            inst.AiItems.GetAi(NodeBindingTime.Key).SetAi(instTime);
            inst.name = inst.name + "Instance";

            // Nested diagrams are left out, so copies hold only this diagram's own node tree.
            foreach (TreeNode node in Children)
            {
                if (node.GetType() != typeof(Diagram))
                {
                    inst.AddChild(node.CloneTree());
                }
            }

            // The instance is attached before resolving, since resolving uses Diagram and Project
            // on the new nodes.
            this.AddChild(inst);
            
            // Mark all features/groups resolving the selection for features that are selected in a diagram
            foreach (CardinalityHolder child in ((ArrayList)( inst.Children.Clone())))
            {
                if (child.GetType() == typeof(DFeature) || child.GetType() == typeof(DGroup)) child.ResolveFeatureSelection();
            }

            return inst;
        }

        /// <summary>
        /// Duplicates a concept, also defines not how to handle cardinalities
        /// </summary>
        /// <returns></returns>
        public Diagram CloneDiagram()
        {            
            Diagram d = (Diagram)Clone();
            d.isInstance = false;
            d.name = d.name + "Copy";

            foreach (TreeNode node in Children)
            {
                if (node.GetType() != typeof(Diagram))
                {
                    d.AddChild(node.CloneTree());
                }
            }

            // The copy is stored under the source diagram, not next to it.
            this.AddChild(d);
            return d;
        }

        /// <summary>
        /// Helper function for UI to check if the concept node can be deleted, otherwise substree would also be deleted
        /// </summary>
        public bool HasInstance
        {
            get
            {
                // Only direct child diagrams are checked; deeper instances are not counted.
                foreach (DNode child in Children)
                {
                    if (child.GetType() == typeof(Diagram) && ((Diagram)child).IsInstance)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
