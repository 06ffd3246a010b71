using System;

namespace FM
{
    /*
	* [Serializable] specifies that AiItem will be serialized along with any object that contains
	* a variable of typeof(AiItem).
	*/
    [Serializable]
    public class AiItem
    {
        /// <summary>
        /// Selectable items keep their allowed values in the shared AllPossibleAiValues under this
        /// item's key; free-text items never touch that store.
        /// </summary>
        private bool isSelectable;              // holds true if current Ai is selectable, else holds false
        private AllPossibleAiValues allPossibleValues; // reference to all possible valuies of current aggregate
        private string currentValue;      // defines the current value of Ai. If Ai is selectable, then must be from set of possible values of Ai. Is string cause any type of value must be handled.
        private string key;
        private string description;             // short description of aggregate

        /*
		* PROPERTIES
		*/

        // reading and writing of values by set/get command
        public string CurrentValue
        {
            get { return currentValue; }
            // Unlike SetAi, this setter skips the set-membership check, so any string can be
            // stored.
            set { currentValue = value; }
        }

        // reading key
        public string Key
        {
            get { return key; }
        }

        // reading description
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
	
        public AiItem(string key, bool isSelectable, AllPossibleAiValues allPossibleValues)
        {
            this.isSelectable = isSelectable;
            this.allPossibleValues = allPossibleValues;

            // Starts empty even for selectable items, so the current value need not be in the set
            // until SetAi or the dialog assigns one.
            currentValue = "";
            this.key = key;
            // Registers the key's value set in the shared store at construction; for
            // non-selectable items this does nothing.
            CreatePossibleAiValuesSet();    
        }

        // create set of possible values
        // returns true if allPossibleValues is created, else false
        private bool CreatePossibleAiValuesSet() {
			if (isSelectable) return allPossibleValues.CreatePossibleAiValuesSet(key);
			else return false;
        }

        // delete set of possible values
        // returns true if set of allPossibleValues was deleted, else false
        public bool DeletePossibleAiValuesSet() {
            if (isSelectable) return allPossibleValues.DeletePossibleAiValuesSet(key);
            else return false;        
        }

        // returns reference of class with all possible values
        public AllPossibleAiValues GetAllPossibleValues() {
            return allPossibleValues;
        }

        // adds value to value's set if Ai is selectable and value is not created
        // returns true if value was added, else false
        public bool AddValueToSet(string value) {
            if (isSelectable == false) return false;

            PossibleAiValues values = allPossibleValues.GetReferenceToKey(key);
            if (values != null) {
                return values.AddValueToSet(value);
            }

            return false;
        }

        // returns true if given value is in the set of posible actualValues 
        // returns false if value is not in the set of possible actualValues or Ai is not selectable
        public bool IsValueInSet(string value) {
            if (isSelectable == false) return false;

            PossibleAiValues values = allPossibleValues.GetReferenceToKey(key);
            if (values != null) {
                return values.IsValueInSet(value);
            }

            return false;
        }

        // checks if Ai is selectable and returns true if it is else returns false
        public bool IsSelectable() {
            return isSelectable;
        }

        // removes value from value set only if Ai is selectable and value is created
        // returns true if value was removed, else false
        public bool RemoveValueFromSet(string value) {
			if (isSelectable == false) return false;

			PossibleAiValues values = allPossibleValues.GetReferenceToKey(key);
			if (values != null) {
				return values.RemoveValueFromSet(value);
            }
			
			return false;
        }

        // Set Ai to certain value
        // If Ai is not selectable then value is set to given string value.
        // If Ai is selectable then value will be set only if is in values set of ALL POSSIBLE AI VALUES.
        public bool SetAi(string value) {
            // Free-text items accept any value and always report success.
            if (isSelectable == false) {
                currentValue = value;
                return true;
            }

            // Fails when the key has no value set in the shared store, leaving the current value
            // unchanged.
            if (allPossibleValues.ExistPossibleAiValuesSet(key) == false) return false;

            PossibleAiValues values = allPossibleValues.GetReferenceToKey(key);
            if (values != null)
            {
                if (values.IsValueInSet(value))
                {
                    currentValue = value;
                    return true;
                }
            }
            return false;
        }

        // clone Ai
        public AiItem Clone() {
            // A shallow copy: the clone shares the same AllPossibleAiValues store, so set edits
            // through either copy affect both.
            return (AiItem)this.MemberwiseClone();
		}

        // first compare
        // returns 2 if value1 is before value2 
        // returns 1 if value1 equals value2 
        // returns 0 if value1 is after value2
        // returns -1 if wrong input value1 or value2
		public int Order(string value1, string value2) {
			// if Ai is NOT selectable
			if (isSelectable == false) return -1;
			
			// if Ai is selectable
			PossibleAiValues possibleValues1 = allPossibleValues.GetReferenceToKey(key);
			// Both lookups use the same key and return the same set, so the two values are ranked
			// within one list.
			PossibleAiValues possibleValues2 = allPossibleValues.GetReferenceToKey(key);
            if (possibleValues1 != null && possibleValues2 != null) {
                // both items are in set
                if (possibleValues1.IsValueInSet(value1) && possibleValues2.IsValueInSet(value2))
                {
                    // Ranking follows list position: with values "low","mid","high",
                    // Order("low","high") returns 2 and Order("high","low") returns 0.
                    if (possibleValues1.PossibleValues.IndexOf(value1) < possibleValues2.PossibleValues.IndexOf(value2)) return 2;

                    if (possibleValues1.PossibleValues.IndexOf(value1) == possibleValues2.PossibleValues.IndexOf(value2)) return 1;

                    return 0;
                }
            }

            // one of items in not in set
            return -1;
		}

        // returns true if current value is before cmp's current value
        public bool Before(AiItem cmp) {
            // False also when either value is missing from the set or the item is not selectable,
            // since Order then returns -1.
            return Order(currentValue, cmp.CurrentValue) == 2;
        }
    }
}
