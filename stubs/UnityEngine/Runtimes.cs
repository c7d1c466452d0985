// Stand-in for Unity's two script runtimes: Boo's RuntimeServices and UnityScript's Array, in plain form.
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs) { return Equals(lhs, rhs); }
	}
}

namespace UnityScript.Lang
{
	public class Array
	{
		private List<object> items = new List<object>();

		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } }

		public void Add(object value) { items.Add(value); }
		public void push(object value) { items.Add(value); }
		public void RemoveAt(int index) { items.RemoveAt(index); }
		public void clear() { items.Clear(); }
	}
}
