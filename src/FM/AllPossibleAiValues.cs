using System;
using System.Collections;


namespace FM
{
	// An AllPossibleAiValues consists of a collection of PossibleAiValues sets,
	// one for each key


	[Serializable] public class AllPossibleAiValues
	{

		/// <summary>
		/// Holds PossibleAiValues objects only, at most one per key, as CreatePossibleAiValuesSet
		/// makes sure.
		/// </summary>
		private ArrayList allPossibleValues;
		
		public AllPossibleAiValues()
		{
			allPossibleValues = new ArrayList();
		}
		
		
		public ArrayList AllPossibleValues
		{
			get{ return allPossibleValues;}
		}


		private void addReferenceToAiValuesSet(PossibleAiValues possibleAiValuesReference)
		{
			allPossibleValues.Add(possibleAiValuesReference);
		}

		
		private void removeReferenceToAiValuesSet(PossibleAiValues possibleAiValuesReference)
		{
			allPossibleValues.Remove(possibleAiValuesReference);
		}
		
		/// <summary>
		/// Returns false and adds nothing if a set for this key already exists, so keys stay
		/// unique.
		/// </summary>
		public bool CreatePossibleAiValuesSet(string key)
		{
			if (ExistPossibleAiValuesSet(key))
				return false;
			addReferenceToAiValuesSet(new PossibleAiValues(key));
			return true;
		}
		
		
		/// <summary>
		/// The set's values are cleared before it is removed, so any holder of that same reference
		/// also sees an empty set; returns false for an unknown key.
		/// </summary>
		public bool DeletePossibleAiValuesSet(string key)
		{
			PossibleAiValues possibleAiValuesReference = GetReferenceToKey(key);
			//if the referenced possibleAiValuesReference to key exists	
			if(possibleAiValuesReference != null)
			{  
				//clear all values from the set
				possibleAiValuesReference.PossibleValues.Clear();
				// remove that reference from AiValues list               
                removeReferenceToAiValuesSet(possibleAiValuesReference);
			    
				return true;
			}
			return false;
		}
		
		
		
		/// <summary>
		/// Keys are compared with ==, so the match is ordinal and case-sensitive.
		/// </summary>
		public bool ExistPossibleAiValuesSet(string key)
		{
         	//uses the Enumerator to access each element in AllPossibleAiValues ArrayList
			foreach(PossibleAiValues possibleAiValuesReference in allPossibleValues)
			{
				//look for an element with the key name: key
				if(possibleAiValuesReference.Key == key)
				{
    				return true;
				}
			}
			//return false if did not find it
			return false;
		}
		
		
		/// <summary>
		/// Returns the first set with this key, or null if there is none; callers that index into
		/// the result must have created the key first.
		/// </summary>
		public PossibleAiValues GetReferenceToKey(string key)
		{
			//uses the Enumerator to access each element in AllPossibleAiValues ArrayList
			foreach(PossibleAiValues possibleAiValuesReference in allPossibleValues)
			{
				//looks for the element with the "key" name
				if(possibleAiValuesReference.Key == key)
				{  
					//if found, return a reference to it
					return possibleAiValuesReference;
				}
			}
			//Does not find the element...
			return null; 
		}
		
	}
}
