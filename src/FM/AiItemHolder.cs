using System;

namespace FM
{
    /// <summary>
    /// Adds AiItems to TreeNodes
    /// </summary>
    [Serializable]
    public class AiItemHolder : TreeNode
    {
        private AiItems aiItems;

        private string id;

        /// <summary>
        /// Read-only access to the AiItems
        /// </summary>
        public AiItems AiItems
        {
            get
            {
                return aiItems;
            }
        }

        /// <summary>
        /// Constructor creates AiItems 
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="ID"></param>
        public AiItemHolder(TreeNode parent, string ID)
            : base(parent,ID)
        {
            aiItems = new AiItems();         
            SetID(ID);
        }

        /// <summary>
        /// Readonly access to unique identifier
        /// </summary>
        public string Id
        {
            get
            {
                return id;
            }
        }

        /// <summary>
        /// Empty constructor
        /// </summary>
        protected AiItemHolder()
        {
            aiItems = new AiItems();
        }        

        /// <summary>
        /// Look if ID is uniquly defined.
        /// Lookup in the own children
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool IsIDUnique(string ID)
        {
            // Only direct children are checked, and every child must be an AiItemHolder or the
            // cast fails.
            foreach (AiItemHolder child in Children)
            {
                if (child.Id == ID) return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the ID
        /// </summary>
        /// <param name="ID"></param>
        public void SetID(string ID)
        {
            // Spaces and dots become underscores because "." separates path segments; "a b.c"
            // becomes "a_b_c".
            ID = ID.Replace(' ', '_');
            ID = ID.Replace('.', '_');

            // The check runs on the siblings under the parent; an ID the node already has is kept.
            if (ID == id || Parent == null || ((AiItemHolder)Parent).IsIDUnique(ID))
            {
                id = ID;
            }
            else
            {
                // The fallback needs a parent; with 3 children under the parent the ID is "plz4",
                // which is not itself checked.
                id = GenerateUniqueId(Parent, "plz");
            }

            // The ID also becomes the display name, so names and IDs always match for these nodes.
            this.name = Id;
        }

        /// <summary>
        /// Compiles a sequential ID for nodes without naming
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public string GenerateUniqueId(TreeNode parent, string prefix)
        {
            return prefix + (parent.CountChildren() + 1).ToString();
        }

        /// <summary>
        /// Get the child with the given ID, looking through nested groups
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public AiItemHolder GetChild(string Id)
        {
            return GetChild(Id, null);
        }

        /// <summary>
        /// Helper function to get the next child with a certain id.
        /// Last point where the front door must be assumed has to be given!
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="last"></param>
        /// <returns></returns>
        protected AiItemHolder GetChild(string Id, AiItemHolder last)
        {
            // With no last node given, the search returns the first match; otherwise matches
            // before "last" are skipped.
            bool startFromLabel = (last == null);

            foreach (AiItemHolder child in Children)
            {
                // Groups are searched through, so children inside them are found as if they were
                // direct children.
                if (child.GetType() == typeof(DGroup))
                {
                    AiItemHolder childNode = child.GetChild(Id, startFromLabel ? null : last);
                    if (childNode == last) startFromLabel = true;
                    else if (childNode != null) return childNode;
                }

                if (child == last) startFromLabel = true;
                else if (startFromLabel && child.Id == Id) return child;

            }
            // When "last" was passed but no later match exists, "last" itself is returned so
            // callers can tell it was seen.
            return startFromLabel ? last : null;
        }

        /// <summary>
        /// Display associated AiItems in the debug window
        /// </summary>
        /// <returns></returns>
        protected override string Dump()
        {
            return (base.Dump() + "Additional information: " + aiItems.Serialize() + "\r\n");
        }

        /// <summary>
        /// Deep copy
        /// </summary>
        /// <returns></returns>
        public override TreeNode Clone()
        {
            AiItemHolder clonedAIH = (AiItemHolder)base.Clone();
            // The items are copied so the clone's values change apart from the source.
            clonedAIH.aiItems = this.aiItems.Clone();
            clonedAIH.id = this.id;
            return clonedAIH;
        }
    }
}
