/*
 * Stores a min..max cardinality where an Infinite flag stands for an unbounded maximum, which Max
 * reports as -1 and the Cardinality text shows as "*".
 */
using System;

namespace FM
{
	/// <summary>
	/// Summary description for NodeCardinality.
	/// </summary>
	[Serializable]
	public class NodeCardinality
	{
		private int min;
		private int max; //-1 for *  
		private bool infinite;

		public int Min 
		{
			get { return min; }
			set { min=value; }
		}

		public int Max {
			get
			{
				if(infinite)
				{
					return -1;
				}
				else
				{
					return max;
				}
			}
			// A negative value only sets Infinite and keeps the stored max. A value below min is
			// raised to min; for example, min 3 with value 1 gives 3..3. The Min setter does no
			// such check.
			set {
				if(value<0) 
				{
					infinite=true;
				}
				else 
				{
					infinite=false;
					if(value<min) 
					{
						max=min;
					}
					else 
					{
						max=value;
					}
				}
			}
		}

		public bool Infinite 
		{
			get { return infinite; }
			set {infinite=value; }
		}

		public NodeCardinality()
		{
			SetCardinality(0);
		}

		public NodeCardinality(int min)
		{
			SetCardinality(min);
		}

		public NodeCardinality(int min, int max)
		{
			SetCardinality(min,max);
		}

		public bool ToggleInfinite()
		{
			infinite=!infinite;
			return infinite;
		}

		public void SetCardinality(int min) 
		{
			Min=min;
			Infinite=true;
		}

		/// <summary>
		/// Min is set first so that the Max setter clamps against the new minimum.
		/// </summary>
		public void SetCardinality(int min, int max) 
		{
			Min=min;
			Max=max;
		}

		public string Cardinality 
		{
			get
			{
				string str="";
				str+=Min;

				str+="..";
				if(Infinite)
				{
					str+="*";
				}
				else
				{
					str+=Max;
				}
				return str;
			}
		}

		public NodeCardinality Clone() 
		{
			return (NodeCardinality) MemberwiseClone();
		}

	}
}
