using System;
using System.Collections;

namespace FM
{
    /// <summary>
    /// Holds occurance values of the cardinality node type
    /// </summary>
    [Serializable]
    public class CardinalityHolder : DNode
    {
        private NodeCardinality cardinality;
        /// <summary>
        /// Empty constructor
        /// </summary>
        public CardinalityHolder() : base(null,"")
        {
            cardinality = new NodeCardinality();
        }

        /// <summary>
        /// Constructor to create NodeCardinality-object
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="ID"></param>
        public CardinalityHolder(TreeNode parent, string ID) : base(parent,ID)
        {
            cardinality = new NodeCardinality();
        }

        /// <summary>
        /// Read-only access to Cardinality-object
        /// </summary>
        public NodeCardinality Cardinality
        {
            get
            {
                return cardinality;
            }
        }

        /// <summary>
        /// Performs deep copy ALSO the cardinalities!
        /// </summary>
        /// <returns></returns>
        public override TreeNode Clone()
        {
            CardinalityHolder clonedNC = (CardinalityHolder)base.Clone();
            clonedNC.cardinality = this.cardinality.Clone();
            return clonedNC;
        }

        /// <summary>
        /// Assumes that the Label receives a child from an external label but marks this node as selected
        /// </summary>
        public virtual void ResolveFeatureSelection()
        {
            // A copy is walked because resolving may add or remove children during the loop.
            foreach (CardinalityHolder child in ((ArrayList)(Children.Clone())))
            {
                // Exact type checks mean other holders, such as references, are not resolved.
                if (child.GetType() == typeof(DFeature) || child.GetType() == typeof(DGroup)) child.ResolveFeatureSelection();
                
            }
        }
    }
}
