// Stand-in for the framework's Java-compat java.util.Vector: a growable list with the Java names.
using System.Collections.Generic;

namespace java.util
{
	public class Vector<T>
	{
		protected List<T> list_ = new List<T>();
		public Vector() { }
		public void AddElement(T o) { list_.Add(o); }
		public T ElementAt(int index) { return list_[index]; }
		public void SetElementAt(T o, int index) { list_[index] = o; }
		public void InsertElementAt(T o, int index) { list_.Insert(index, o); }
		/// <summary>
		/// Empty throws ArgumentOutOfRange, not Java's NoSuchElementException.
		/// </summary>
		public T LastElement() { return list_[list_.Count - 1]; }
		public void RemoveAllElements() { list_.Clear(); }
		public void RemoveElementAt(int index) { list_.RemoveAt(index); }
		public int Size() { return list_.Count; }
	}

	public class Vector : Vector<object>
	{
		public Vector() { }
	}
}
