namespace FM
{
	using System;
	using System.Collections;

	/// <summary>
	/// Ovom klasom se opisuju pravila i ogranicenja koja predstavljaju zajednicka pravila za sve projekte.
	/// </summary>
    [Serializable()]
	public class DefaultDependencyRules
	{
		private ArrayList rules;
		private Diagram diagram;

		/// <summary>
        /// Consctructor
		/// </summary>
		/// <param name="diagram"></param>
		public DefaultDependencyRules(Diagram diagram)
		{
			this.diagram = diagram;
			rules = new ArrayList();
		}

		/// <summary>
        /// Brisanje pravila sa zadanim ID-om
		/// </summary>
		/// <param name="rule_id">ID pravila koji se brise</param>
		/// <returns>true ako je brisanje prohoda</returns>
		public bool RemoveRule(int rule_id)
		{
			// Returning right after Remove matters: changing an ArrayList while foreach walks it
			// makes the next step throw. Only the first rule with the ID is removed.
			foreach(Expression exp in this.rules)
			{
				if (exp.GetID == rule_id)
				{
					this.rules.Remove(exp);
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns null when no rule has the ID.
		/// </summary>
		public string GetRule(int rule_id)
		{
			foreach(Expression exp in this.rules)
			{
				if (exp.GetID == rule_id)
				{
					return exp.exp;
				}
			}
			return null;
		}
		/// <summary>
		/// Dohvatanje svih poznatih pravila u bazi
		/// </summary>
		/// <returns></returns>
		public ArrayList GetAllRules()
		{
			// The live list, not a copy.
			return this.rules;
		}

		/// <summary>
        /// Privremeni operator kloniranja
		/// </summary>
		/// <param name="diagram"></param>
		/// <returns></returns>
		public DefaultDependencyRules Clone(Diagram diagram)
		{
			DefaultDependencyRules clone = (DefaultDependencyRules) this.MemberwiseClone();
            clone.diagram = diagram;
			// The copy gets its own list of cloned rules and is tied to the given diagram instead
			// of this one's.
			clone.rules = new ArrayList();
			foreach(Expression exp in this.rules)
			{
				clone.rules.Add(exp.Clone());
			}
			return clone;
		}

	}

}
