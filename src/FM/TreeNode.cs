using System;
using System.Collections.Generic;
using System.Collections;

// Additional Using for the Reading of Trees From Control
using System.Windows.Forms;

namespace FM
{
    /// <summary>
    /// Implements the generic tree structure used throughout the different
    /// diagrams. It is serializable.
    /// </summary>
    [Serializable]
    public class TreeNode
    {
        /// <summary>
        /// Holds TreeNode objects only; AddChild and AddChildAfter keep each node in at most one
        /// parent's list.
        /// </summary>
        private ArrayList children;

        private TreeNode parent;

        /// Name of the node
        protected string name;

        /// <summary>
        /// Constructors which ensures that the children are not NULL
        /// </summary>
        public TreeNode()
        {
            this.parent = null;
            this.name = "NoNameRoot";            
            this.children = new ArrayList();
        }

        public TreeNode(string getName)
        {
            this.parent = null;
            this.name = getName;
            this.children = new ArrayList();
        }

        public TreeNode(TreeNode getParent)
        {
            this.parent = getParent;
            this.name = "NoName";            
            this.children = new ArrayList();

            if (this.parent != null)
            {
                // Registering with the parent here means any node built with a parent is already
                // linked in both directions.
                this.parent.AddChild(this);
            }
        }

        public TreeNode(TreeNode getParent, string getName)
        {
            this.parent = getParent;
            this.name = getName;
            this.children = new ArrayList();

            if (this.parent != null)
            {
                this.parent.AddChild(this);
            }
        }

        /// <summary>
        /// Read-only access to children
        /// </summary>
        public ArrayList Children
        {
            get
            {
                return this.children;
            }
        }

        /// <summary>
        /// Collect all neighbours of this node into an ArrayList
        /// </summary>
        /// <returns>Array of all neigbours</returns>
        public ArrayList GetNeighbours()
        {
            ArrayList neighbours = new ArrayList();

            if (this.parent != null)
            {
                foreach (TreeNode rtn in parent.Children)
                {
                    neighbours.Add(rtn);
                }

                // Removes only this node, so the result holds the siblings in the parent's order.
                neighbours.Remove(this);
            }

            return neighbours;
        }

        /// <summary>
        /// Access to parent
        /// </summary>
        public TreeNode Parent
        {
            get
            {
                return parent;
            }
        }

        /// <summary>
        /// Access to name, readonly
        /// </summary>
        public virtual string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Default Dump returns the name
        /// </summary>
        /// <returns></returns>
        protected virtual string Dump()
        {
            return ("Name: " + this.Name + "\r\n");
        }

        /// <summary>
        /// Return the number of children this node has
        /// </summary>
        /// <returns></returns>
        public int CountChildren()
        {
            return this.children.Count;
        }

        /// <summary>
        /// Return the number of neighbours this node has
        /// </summary>
        /// <returns></returns>
        public int CountNeighbours()
        {
            // Siblings exclude this node, hence minus one; a root has none.
            if (Parent != null) return (Parent.CountChildren() - 1);
            else return 0;
        }

        /// <summary>
        /// Adds the item as a child
        /// </summary>
        /// <param name="item"></param>
        public void AddChild(TreeNode item)
        {
            // SetParent detaches the item from any former parent before it joins this list.
            item.SetParent(this);

            // The Contains check makes adding the same child twice a no-op.
            if (!children.Contains(item))
                children.Add(item);
        }

        /// <summary>
        /// Adds the node after the item is added as a child
        /// </summary>
        /// <param name="item"></param>
        /// <param name="at"></param>
        public void AddChildAfter(TreeNode item, TreeNode at)
        {
            item.SetParent(this);

            if (!children.Contains(item))
            {
                // When the anchor is not a child, the item goes to the front of the list.
                if (children.Contains(at))
                    children.Insert(children.IndexOf(at) + 1, item);
                else
                    children.Insert(0, item);
            }
        }

        /// <summary>
        /// Remove the item from the children
        /// </summary>
        /// <param name="item"></param>
        public void RemoveChild(TreeNode item)
        {
            // The parent link is cleared only if the item is really a child; a non-child is left
            // untouched.
            foreach(TreeNode other in children)
                if (children.Contains(item)) 
                    item.parent = null;
            
            if (children.Contains(item))
                children.Remove(item);
        }

        /// <summary>
        /// Get the route from the root to this node and return an array
        /// </summary>
        /// <returns></returns>
        public ArrayList GetNodeRouteToRoot()
        {
            TreeNode current = this.parent;
            ArrayList route = new ArrayList();

            // The route starts at the parent and ends at the root, so this node itself is not
            // included.
            for (; current != null; current = current.Parent)
            {
                route.Add(current);
            }

            return route;
        }

        /// <summary>
        /// Return the path which leads from the root of the concept to this node
        /// </summary>
        /// <returns></returns>
        public string GetNodePathFromRoot()
        {
            ArrayList route = GetNodeRouteToRoot();

            // Reversal puts the root first; for root R, child A and this node B the path is
            // "R\nA\nB". Not "." as group names like "G: [1..1]" contain dots.
            route.Reverse();

            string pathString = "";

            foreach (TreeNode node in route)
            {
                pathString += node.Name; pathString += "\n";
            }

            pathString += this.Name;

            return pathString;
        }

        /// <summary>
        /// Show the complete tree in a string in depth-first order
        /// </summary>
        /// <returns></returns>
        public string ShowTree()
        {
            return ShowTree(0);
        }        

        /// <summary>
        /// Recursive routine to show the complete tree
        /// </summary>
        /// <param name="depth"></param>
        /// <returns></returns>
        private string ShowTree(int depth)
        {
            string tree = "";

            for (int i = 0; i < depth; i++)
            {
                tree += "| ";
            }

            tree += "+ ";

            // Each line is indented with one "| " per level, then "+ ", then the node's dump.
            tree = tree + Dump() + "\r\n";

            foreach (TreeNode child in children)
            {
                tree += child.ShowTree(depth + 1);
            }
            return tree;
        }


        /// <summary>
        /// Show the tree in a specified tree view. Readonly.
        /// </summary>
        /// <param name="control"></param>
        public void ShowTreeControl(TreeView control)
        {
            string topString;

            if (control.SelectedNode != null)
            {
                // The selected tree view node's Tag must be a DNode, as set by
                // ShowTreeControl(TreeNodeCollection).
                DNode selectedDNode = (DNode)control.SelectedNode.Tag;
                // The selection is kept as a name path because the tree view nodes are rebuilt
                // below.
                topString = selectedDNode.GetNodePathFromRoot();
            }
            else
            {
                topString = "";
            }

            control.BeginUpdate();
            control.Nodes.Clear();
            ShowTreeControl(control.Nodes);
            // Check boxes are turned on for every tree, though only instance features set their
            // checked state.
            control.CheckBoxes = true;
            control.EndUpdate();

            // The path is matched by visible text segment by segment.
            System.Windows.Forms.TreeNode selectNode = GetSelectNodeInTreeView(control, topString);

            control.SelectedNode = selectNode;
        }

        /// <summary>
        /// Helper function to get the node select last
        /// </summary>
        /// <param name="control"></param>
        /// <param name="pathSelectedNode"></param>
        /// <returns></returns>
        public System.Windows.Forms.TreeNode GetSelectNodeInTreeView(TreeView control, string pathSelectedNode)
        {
            string[] stringSeparators = new string[] { "\n" };

            string[] pathArr = pathSelectedNode.Split(stringSeparators, StringSplitOptions.None);

            System.Windows.Forms.TreeNode cCnode = null;

            // The match starts only if the first root node of the view is the root named
            // in the path.
            if (control.Nodes[0].Text == pathArr[0])
            {
                cCnode = control.Nodes[0];
            }
            else
            {
                return null;
            }

            for (int i = 1; i < pathArr.Length; i++)
            {
                System.Windows.Forms.TreeNode result;
                result = cCnode.FirstNode;
                while (result != null)
                {
                    // Where siblings share a name, the first one is taken.
                    if (result.Text == pathArr[i]) break; //Found node in children!
                    else result = result.NextNode;
                }
                if (result == null) return null; //Not found
                else cCnode = result;
            }

            return cCnode;
        }

        /// <summary>
        /// Private helper function for tree-dump to tree view control
        /// </summary>
        /// <param name="nodes">TreeViewNodeCollection of current node</param>
        public void ShowTreeControl(TreeNodeCollection nodes)
        {
            System.Windows.Forms.TreeNode node = nodes.Add(this.Name);
            // The tree view node's Name holds the dump text, not the node name.
            node.Name = this.Dump();

            node.Tag = this;

            node.EnsureVisible();

            // Exact type checks mean subclasses of DFeature or DGroup are not coloured.
            if ((GetType() == typeof(DFeature)) || (GetType() == typeof(DGroup)))
            {
                if (((CardinalityHolder)this).Diagram.IsInstance)
                {
                    node.ForeColor = System.Drawing.Color.Blue;

                    if (GetType() == typeof(DFeature))
                    {
                        // Unavailable is checked after ReadOnly, so its gray wins when both are
                        // set.
                        if (((DFeature)this).ReadOnly) { node.ForeColor = System.Drawing.Color.DarkGray; }
                        if (((DFeature)this).Unavailable) { node.ForeColor = System.Drawing.Color.Gray; }

                        node.Checked = ((DFeature)this).Selected;
                    }
                }
            }

            foreach (TreeNode child in children)
            {
                child.ShowTreeControl(node.Nodes);
            }
        }

        /// <summary>
        /// Function to redo the parental enlistment
        /// </summary>
        /// <param name="item"></param>
        private void SetParent(TreeNode item)
        {
            // Leaving the old parent first keeps the node out of two child lists; re-setting the
            // same parent skips the removal.
            if (parent != null && parent != item)
                parent.RemoveChild(this);

            parent = item;
        }

        /// <summary>
        /// Creates a clone (without children)       
        /// </summary>
        /// <returns></returns>
        public virtual TreeNode Clone()
        {
            // MemberwiseClone shares every other reference field, so subclasses must replace what
            // they need copied.
            TreeNode clonedTN = (TreeNode)MemberwiseClone();

            clonedTN.parent = null; //No parent
            clonedTN.children = new ArrayList(); //No children

            return clonedTN;
        }

        /// <summary>
        /// Creates a full clone (with children)
        /// </summary>
        /// <returns></returns>
        public TreeNode CloneTree()
        {
            TreeNode tnCopy;

            tnCopy = Clone();
            //traverse all  children and call CloneTree for each
            foreach (TreeNode tm in this.children)
            {
                // AddChild also sets each cloned child's parent to the copy.
                tnCopy.AddChild(tm.CloneTree());//clone each child
            }
            return tnCopy;
        }

        /// <summary>
        /// Public access to the dump of derived classes
        /// </summary>
        /// <returns></returns>
        public string DumpPublic()
        {
            return Dump();
        }
    }
}
