namespace FM {
	/*
	 * [Serializable] specifies that DGroup will be serialized along with any object that contains
	 * a variable of typeof(DGroup).
	 */
	[System.Serializable]
	public class DGroup : CardinalityHolder {
		#region Properties

		/// <summary>
		/// The label shows the cardinality text, so renaming a group has no effect on it and it
		/// changes whenever the range changes.
		/// </summary>
		public override string Name {
			get { return "G: [" + Cardinality.Cardinality + "]"; }
		}

		#endregion

		#region Constructor

		/// <summary>
		/// With no range given the group starts as an alternative group, 1..1.
		/// </summary>
		public DGroup(TreeNode parent, string ID)
			: base(parent, ID) {
			Cardinality.SetCardinality(1, 1);
		}

		/// <summary>
		/// Only the lower bound is passed, leaving the upper bound to whatever SetCardinality with
		/// one argument sets.
		/// </summary>
		public DGroup(TreeNode parent, string ID, Diagram diagram, int minCardinality)
			: base(parent, ID) {
			Cardinality.SetCardinality(minCardinality);
		}

		public DGroup(TreeNode parent, string ID, Diagram diagram, int minCardinality, int maxCardinality)
			: base(parent, ID) {
			Cardinality.SetCardinality(minCardinality, maxCardinality);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Determines whether the group is an alternative group. Sets the cardinality to (1...1) if the value is set to true.
		/// </summary>
		public bool AlternativeGroup {
			get {
				return (Cardinality.Min == 1 && Cardinality.Max == 1);
			}
			set {
				if (value) {
					Cardinality.SetCardinality(1, 1);
				}
			}
		}

		/// <summary>
		/// Determines whether the group is an or-group. Sets the cardinality to (1...*) if the value is set to true.
		/// </summary>
		public bool OrGroup {
			get {
				// A group counts as an OR group when its upper bound is infinite or equals the
				// child count, so a 1..2 group with two children is both alternative-free and OR.
				return (Cardinality.Min == 1 && (Cardinality.Max == CountChildren() || Cardinality.Infinite));
			}
			set {
				if (value) {
					Cardinality.SetCardinality(1);
				}
			}
		}

		protected override string Dump() {
			string str = "";
			str += "Type: Group of features\r\n";
			str += "Cardinality: " + Cardinality.Cardinality + " ";
			// Both tags can print at once: a 1..1 group with exactly one child is alternative and
			// also OR.
			if (AlternativeGroup) {
				str += "(alternative group)";
			}

			if (OrGroup) {
				str += "(OR group)";
			}

			str += "\r\n";

			if (this.Diagram.IsInstance) {
				if (Validate()) {
					str += "Cardinality validity: valid\r\n";
				} else {
					str += "Cardinality validity: invalid\r\n";
				}
			} else {
				// Outside an instance, validity only means having at least two children, so the
				// warning reflects structure, not selection.
				if (!Validate()) {
					str += "Warning: Group contains less than 2 features and therefore it is considered invalid.\r\n";
				}
			}

			return str;
		}

		/// <summary>
		/// Determines whether a group is valid. It's valid if it has a number of selected children that is within
		/// the lower and upper bound of the cardinality.
		/// </summary>
		public override bool Validate() {
			if (this.Diagram.IsInstance) {
				int sel = 0;
				// The cast in the loop assumes every child is a DFeature; any other child type
				// throws here.
				foreach (DFeature child in this.Children) {
					if (child.Selected) {
						sel++;
					}
				}

				// Example: range 1..3 with two selected children is valid; zero selected fails the
				// lower bound, and with Infinite any count of at least Min passes.
				if (sel >= Cardinality.Min && (sel <= Cardinality.Max || Cardinality.Infinite)) {
					return true;
				} else {
					return false;
				}
			} else {
				return CountChildren() > 1;
			}
		}

		/// <summary>
		/// Attempts to resolve the invalid feature selection within a group.
		/// So far, it behaves in the following way:
		/// * If some DGroups must be selected, it selects as many DFeature nodes
		/// until the number of children selected reaches the minimum possible cardinality.
		/// </summary>
		public override void ResolveFeatureSelection() {
			base.ResolveFeatureSelection();
			int sel = 0;

			foreach (DFeature child in Children) {
				// Only children whose exact type is DFeature count, so subclasses of DFeature are
				// neither counted nor selected.
				if (child.GetType() == typeof(DFeature) && child.Selected) sel++;
			}
				
			// This can be zero or negative, in which case the second loop selects nothing; too
			// many selections are never cleared.
			int selRequired = Cardinality.Min - sel;

			// Children are selected in list order until the minimum is met, so the first
			// unselected ones always win.
			foreach (DFeature child in Children) {
				if (selRequired > 0 && child.GetType() == typeof(DFeature) && !child.Selected) {
					child.Selected = true;
					selRequired--;
				}
			}
		}

		#endregion
	}
}
