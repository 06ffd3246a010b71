/*
 * Holds a named set of allowed string values in insertion order. Adding and removing report
 * whether the set changed, and membership is checked first so duplicates are refused.
 */
namespace FM
{
	using System;
	using System.Collections;

    [Serializable()]
    public class PossibleAiValues
    {
        private string key;
        private ArrayList possibleValues;

        public string Key
        {
            get
            {
                return this.key;
            }
        }
        public ArrayList PossibleValues
        {
            get
            {
                return possibleValues;
            }
        }
        public PossibleAiValues(string key)
        {
            this.key = key;
            this.possibleValues= new ArrayList();
        }
        /// <summary>
        /// Returns false and leaves the list unchanged when an equal string is already present, so
        /// each value appears once.
        /// </summary>
        public bool AddValueToSet(string value)
        {
            if (!this.IsValueInSet(value))
            {
                this.possibleValues.Add(value);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false when the value is absent.
        /// </summary>
        public bool RemoveValueFromSet(string value)
        {
            if (this.IsValueInSet(value))
            {
                this.possibleValues.Remove(value);
                return true;
            }
            return false;
        }
        public bool IsValueInSet(string value)
        {
            return this.possibleValues.Contains(value);
        }
        public int PossibleValuesCount()
        {
            return this.possibleValues.Count;
        }
    }
}
