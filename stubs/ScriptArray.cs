// Stand-in for the engine's script-language Array (UnityScript.Lang.Array): a list of objects with
// the members the scripts use.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		List<object> items = new List<object>();

		public int length
		{
			get { return items.Count; }
		}

		public void Add(object value)
		{
			items.Add(value);
		}

		/// <summary>
		/// Removes and returns the last item.
		/// </summary>
		public object Pop()
		{
			object last = items[items.Count - 1];
			items.RemoveAt(items.Count - 1);
			return last;
		}

		public void Clear()
		{
			items.Clear();
		}
	}
}
