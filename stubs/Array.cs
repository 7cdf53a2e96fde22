// Stand-in for UnityScript's Array (UnityScript.Lang), the growing list that Unity's scripts used:
// only the members that the game's scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items;

		public Array()
		{
			items = new List<object>();
		}

		public Array(params object[] values)
		{
			items = new List<object>(values);
		}

		/// <summary>
		/// Setting an index past the end grows the array, the gap filled with null.
		/// </summary>
		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index)
					items.Add(null);
				items[index] = value;
			}
		}

		public static implicit operator Array(System.Array values)
		{
			return new Array(values.Cast<object>().ToArray());
		}
	}
}
