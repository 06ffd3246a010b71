using System;
using System.Windows.Forms;

namespace FM
{
    /// <summary>
    /// Class implementing standard behaviour of all Diagram Nodes
    ///     cloning of nodes
    ///     list views of all diagrams in the project
    /// </summary>
    [Serializable]
    public class DNode : AiItemHolder
    {
        public DNode() : base(null, "") { }

        public DNode(TreeNode parent, string ID) : base(parent, ID) { }

        /// <summary>
        /// Read-only way to read out the diagram automaticaly
        /// </summary>
        public Diagram Diagram
        {
            get
            {
                // The walk starts at the parent, so a Diagram asked for its Diagram returns the
                // enclosing one, or null at the top.
                DNode node = (DNode)Parent;

                while (node != null && node.GetType() != typeof(Diagram)) node = (DNode)node.Parent;

                if (node == null) return null;
                else return (Diagram)node;
            }
        }

        /// <summary>
        /// Read-only way to read out the project automaticaly
        /// </summary>
        public Project Project
        {
            get
            {
                DNode node = (DNode)Parent;

                while (node != null && node.GetType() != typeof(Project)) node = (DNode)node.Parent;

                if (node == null) return null;
                else return (Project)node;
            }
        }

        /// <summary>
        /// Add a node of type "", 
        /// "reference","group" or "feature" have to be use all other nodes do not 
        /// make sense within the context
        /// </summary>
        /// <param name="type"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DNode AddNode(string type, string ID)
        {
            // Any type other than "group", "reference" or "feature" yields null; "reference" makes
            // a DFeature.
            DNode node = null;

            switch (type)
            {
                case ("group"):
                    node = new DGroup(this, ID);
                    break;
                case ("reference"):
                case ("feature"):
                    node = new DFeature(this, ID);
                    break;
            }

            return node;
        }

        /// <summary>
        /// Get the node with ID from an arbitrary path from the actual node WITHOUT the path of the actual node!!!
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DNode GetNode(string ID)
        {
            return (DNode)GetChild(ID);
        }

        /// <summary>
        /// Provides an interface for the labels not using the front door as target
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="lastNode"></param>
        /// <returns></returns>
        public DNode GetNode(string ID, DNode lastNode)
        {
            DNode result = (DNode)GetChild(ID, lastNode);
            // Getting "last" back means no later match exists, so null is returned.
            if (result == lastNode) return null;
            else return result;
        }

        /// <summary>
        /// Get the node with ID from an arbitrary path from the diagram of the actual node including the path of the actual node!!!
        /// all directly provided Ai Generator IDs start without the path of the actual node.
        /// </summary>
        /// <param name="pathString"></param>
        /// <returns></returns>
        public DNode GetNodeFromPath(string pathString)
        {
            return GetNodeFromPath(pathString, null);
        }

        /// <summary>
        /// Provides an interface for the labels not using the front door as target
        /// </summary>
        /// <param name="pathString"></param>
        /// <param name="lastNode"></param>
        /// <returns></returns>
        public DNode GetNodeFromPath(string pathString, DNode lastNode)
        {
            string[] stringSeparators = new string[] { "." };

            DNode result = GetNodeFromPath(pathString.Split(stringSeparators, StringSplitOptions.None), lastNode);
            // Getting back lastNode means the search passed it with no later match.
            if (result == lastNode) return null;
            else return result;
        }

        private DNode GetNodeFromPath(string[] path, DNode lastNode)
        {
            bool startFromLabel = (lastNode == null);

            // A single segment is matched among this node's children and the children of groups
            // nested under it.
            if (path.Length == 1)
            {
                return (DNode)GetChild(path[0], (DNode)lastNode);
            }
            else
            {
                string[] newPath = new string[path.Length - 1];
                Array.Copy(path, 1, newPath, 0, path.Length - 1);

                DNode current = null;

                // Every child matching the first segment is tried in turn, so duplicate IDs on one
                // level are all searched.
                while (((current = GetNode(path[0], current)) != null))
                {
                    DNode result = current.GetNodeFromPath(newPath, startFromLabel ? null : lastNode);

                    if (result != null)
                    {
                        // Once the sub-search returns lastNode, the next match found is the
                        // result.
                        if (result == lastNode) startFromLabel = true;
                        else return result;
                    }
                }

                return startFromLabel ? lastNode : null;
            }
            // for a key of standard form id1.id2.id3 you have:
            // path = {id1 ,id2 ,id3} and path.Length = 3
            // c.GetNodeFromPath(newPath,...) is called with
            // newPath = {id2,id3} and path = {id2,id3}
            // c.GetNodeFromPath(newPath,...) is called with
            // newPath = {id3} and path = {id3}
            // recursion stops here and path.Length == 1 now holds
        }

        /// <summary>
        /// Searches a (nested) DFeature in a path expression without a diagram or any special node type
        /// </summary>
        /// <param name="featureName"></param>
        /// <returns>The searched for feature or null if not found</returns>
        public DFeature GetChildFeature(string featureName)
        {
            return FindChildFeaturesTrasparently(featureName, this);
        }

        /// <summary>
        /// Searches all nested groups but no other nodes for the given features
        /// </summary>
        /// <param name="featureName"></param>
        /// <param name="node"></param>
        /// <returns>The searched for feature or null if not found</returns>
        private DFeature FindChildFeaturesTrasparently(string featureName, DNode node)
        {
            foreach (DNode child in node.Children)
            {
                // Only groups are descended into; features are compared by name and other node
                // types are skipped.
                if (child.GetType() == typeof(DGroup))
                {
                    DNode childNode = FindChildFeaturesTrasparently(featureName, child);
                    if (childNode != null)
                    {
                        return (DFeature)childNode;
                    }
                }
                else if (child.GetType() == typeof(DFeature))
                {
                    if (child.Name == featureName)
                    {
                        return (DFeature)child;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Placeholder for the validation interface
        /// </summary>
        /// <returns></returns>
        public virtual Boolean Validate()
        {
            return false;
        }

        /// <summary>
        /// Clones a group or reference returning a TreeNode
        /// (this is not a full clone of the node as the cardinality is not cloned)
        /// </summary>
        /// <returns></returns>
        public override TreeNode Clone()
        {
            return base.Clone();
        }

        public AiItem NodeBindingTime
        {
            get
            {
                // Project is null for a node outside any project, in which case this throws.
                if(this.Project.BindingTime == null)
                {
                    return null;
                }
                else
                {
                    return this.AiItems.GetAi(this.Project.BindingTime.Key);
                }
            }
        }
    }
}
