using System;
using System.Collections;

namespace FM
{
	/// <summary>
	/// Summary description for Constraints.
	/// </summary>
	[Serializable]
	public class Constraints
	{
		private ArrayList constraints;
		private Diagram diagram;		

		private string my_neg="-";//"Not";
		private string my_and="&&";//"and";
		private string my_or="||";//"or";
		private string my_eq="<=>";//"equals";
		private string my_imp="=>";//"implies";

		public Constraints(Diagram diagram)
		{
			this.diagram = diagram;
			constraints= new ArrayList();			
		}

		/// <summary>
		/// Joins every constraint with the "and" operator and evaluates them as one expression.
		/// Results: 0 false, 1 true, 2 clash, and anything else is treated as 3, no applicable
		/// rule. When the list is empty, the empty string is evaluated.
		/// </summary>
		public int ValidateAll(Diagram diagram){
			Expression exp=new Expression(GetNewid(),"",my_neg,my_and,my_or,my_eq,my_imp);

			string result="";
			for(int i=0;i<constraints.Count;i++){//joins all the constraints with a && to then evaluate whether the the whole expression is true or not
				exp=(Expression) constraints[i];
				if(i==constraints.Count-1)	result+=exp.ParseExpression(diagram);
				else result+=exp.ParseExpression(diagram)+my_and;				
			}
			result=exp.EvaluateSimpleExpression(result);
			if(result=="0"){//means that the expression evaluates to false
				return 0;
			}else if (result=="1"){//means that the expression evaluates to true
				return 1;
			}else if(result=="2"){//means the expression clashes with another rule
				return 2;
			}else if(result.Trim().StartsWith("3")){//means that there is no rule about this particular scenario
				return 3;
			}else return 3;
		}	

		/// <summary>
		/// addConstraint adds a constraint to the list
		/// </summary>
		/// <param name="expression"></param>
		public void AddConstraint(string expression){
			Expression exp=new Expression(GetNewid(),expression,my_neg,my_and,my_or,my_eq,my_imp);
			constraints.Add(exp);
		}

		/// <summary>
		/// Removes the constraint from the list based on an id that each constraint is assigned 
		/// </summary>
		/// <param name="constraint_id"></param>
		/// <returns></returns>
		public bool RemoveConstraintAt(int constraint_id){
			// Returns right after Remove, so the enumerator is never advanced after the list
			// changes.
			foreach(Expression constraint in constraints){
				if(constraint.GetID==constraint_id){
					constraints.Remove(constraint);
					return true;
				}	
			}
			return false;
		}

		public bool RemoveConstraint(string constraint){
			foreach(Expression exp in constraints){
				if(exp.exp==constraint){
					constraints.Remove(exp);
					return true;
				}	
			}
			return false;
		}

		/// <summary>
		/// gets a constraint form the list based in its id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public string GetConstraint(int id){
			foreach(Expression constraint in constraints){
				if(constraint.GetID==id){
					return constraint.exp;
				}	
			}
			return null;
		}

		/// <summary>
		/// gets the array list with all constraints
		/// </summary>
		/// <returns></returns>
		public ArrayList GetAllConstraints(){
			return constraints;
		}

		/// <summary>
		/// returns the id given to a new constraint
		/// </summary>
		/// <returns></returns>
		private int GetNewid(){
			// Every constraint gets id 0, so the id-based lookup and removal act on the first
			// constraint in the list.
			int stamp=0;
			return stamp;
		}
		
		/// <summary>
		/// clone method used by the Diagram's Clone method, makes a clone of the Constraints
		/// </summary>
		/// <param name="diagram"></param>
		/// <returns></returns>
		public Constraints Clone(Diagram diagram){			
			// Gives the clone its own list of cloned expressions, bound to the new diagram, so
			// edits to one diagram's constraints don't reach the other's.
			Constraints constraints1=(Constraints)MemberwiseClone();
			constraints1.diagram=diagram;
			constraints1.constraints=new ArrayList();
			foreach(Expression constraint in constraints)
			{
				constraints1.constraints.Add(constraint.Clone());
			}
			return constraints1;
		}		
	}
}
