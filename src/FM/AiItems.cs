using System;
using System.Collections;

namespace FM 
{
    /// <summary>
    /// Additional-information items looked up by Key. AddAi keeps keys unique, but the imports do
    /// not check.
    /// </summary>
    [Serializable()]
	public class AiItems
	{
		public ArrayList aiItems;

		/// <summary>
		/// Constructor
		/// </summary>
		public AiItems()
		{
			aiItems = new ArrayList();
		}

		/// <summary>
		/// Method that clones the AiItems
		/// </summary>
		/// <returns>New AiItems reference</returns>
		public AiItems Clone() 
		{
			AiItems retVal;
			// Every item is cloned, so edits to the copy leave this instance's items untouched.
			retVal = (AiItems) this.MemberwiseClone();
			retVal.aiItems = new ArrayList();
			foreach(AiItem ai in this.aiItems) 
			{
				retVal.aiItems.Add(ai.Clone());
			}
			return retVal;
		}
		
		/// <summary>
		/// Method that imports Ai template ArrayList
		/// </summary>
		/// <param name="template">Ai template ArrayList</param>
		public void ImportTemplateArray(ArrayList template)
		{
			// Appends clones without checking keys, so a key can appear twice. GetAi then returns
			// the earlier one.
			foreach (AiItem ai in template)
			{
				this.aiItems.Add(ai.Clone());
			}
		}
		
		/// <summary>
		/// Method that imports Ai template
		/// </summary>
		/// <param name="template">Ai Items template</param>
		public void ImportAiItems(AiItems template)
		{
			// Replaces rather than merges: existing items are dropped first.
			this.aiItems = new ArrayList();
			this.ImportTemplateArray(template.aiItems);
		}
		
		/// <summary>
		/// Method that adds new Ai to AiItems
		/// </summary>
		/// <param name="key">Indetifier</param>
		/// <param name="isSelectable">Is Ai Selectable</param>
		/// <param name="allPossibleValues">All Possible Ai Values for all binding times</param>
		/// <returns>Succes boolean</returns>
		public bool AddAi(string key, bool isSelectable, 
			AllPossibleAiValues allPossibleValues) 
		{
			AiItem originalAi = 
				this.GetAi(key);

			// An existing key is left unchanged and false is returned.
			if (originalAi==null) 
			{
				AiItem newAiItem = new AiItem(key, isSelectable, 
					allPossibleValues);
				aiItems.Add(newAiItem);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Method that returns iden ai by key
		/// </summary>
		/// <param name="key">Ai key</param>
		/// <returns>Requested Ai, null if nothing is found</returns>
		public AiItem GetAi(string key) 
		{
			foreach(AiItem ai in aiItems) 
			{
				// Returns the first exact, case-sensitive match, or null when none matches.
				if (ai.Key == key) 
				{
					return ai;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Method that removes an ai by key
		/// </summary>
		/// <param name="key">Key that identify Ai</param>
		public void RemoveAi(string key) 
		{
			AiItem ai = this.GetAi(key);
			// An unknown key is ignored.
			if (ai != null) 
			{
				ai.DeletePossibleAiValuesSet();
				aiItems.Remove(ai);
			}
		}

		/// <summary>
		/// Method that serialize AiItems
		/// </summary>
		/// <returns>Serialized AiItems string</returns>
		public string Serialize()
		{
			// Each item adds "\r\n  key = value", so every entry starts on a new line with a
			// two-space indent. No items gives "".
			string serializedString = "";
			foreach (AiItem ai in this.aiItems)
			{
				serializedString = serializedString +
					"\r\n  " + ai.Key + 
					" = " + ai.CurrentValue;
			}
			return serializedString;
		}
	}
}
