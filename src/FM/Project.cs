using System;

namespace FM
{
    /// <summary>
    /// Root of one model tree: holds the AI templates and the binding-time item that every node
    /// below reads, and the concept diagrams as children. Saved and opened with SoapFormatter, so
    /// it keeps plain serializable fields only.
    /// </summary>
    [Serializable]
    public class Project : DNode
    {
        private AiItem bindingTime;
        private NodeAiTemplates nodeAiTemplates;

        public Project() : base(null, "Project") { }

        /// <summary>
        /// The Project-level template item chosen as binding time; null until the templates are set
        /// </summary>
        public AiItem BindingTime
        {
            get
            {
                return bindingTime;
            }
            set
            {
                bindingTime = value;
            }
        }

        /// <summary>
        /// Must be set before a diagram is added, as diagrams and features import from it
        /// </summary>
        public NodeAiTemplates NodeAiTemplates
        {
            get
            {
                return nodeAiTemplates;
            }
            set
            {
                nodeAiTemplates = value;
            }
        }

        /// <summary>
        /// Replaces the project's own AiItems with clones of the template's Project items, and
        /// hands the new templates on to every diagram and feature below it
        /// </summary>
        public void ImportAiTemplate()
        {
            this.AiItems.ImportAiItems(nodeAiTemplates.ProjectAiItems);
            ImportAiTemplate(this);
        }

        private static void ImportAiTemplate(TreeNode node)
        {
            foreach (TreeNode child in node.Children)
            {
                if (child.GetType() == typeof(Diagram)) ((Diagram)child).ImportAiTemplate();
                if (child.GetType() == typeof(DFeature)) ((DFeature)child).ImportAiTemplate();
                ImportAiTemplate(child);
            }
        }

        /// <summary>
        /// Adds a concept diagram; its constructor links it here and imports the Diagram items
        /// </summary>
        public Diagram AddDiagram(string id)
        {
            return new Diagram(this, false, id);
        }
    }
}

// Form1 has "using FM.util;" but uses no type from it; this keeps the using valid.
namespace FM.util { }
