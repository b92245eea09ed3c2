using System;
using System.Collections;

namespace selrebex.EXORGCHARTLib
{
	/// <summary>
	/// abstract Class to allow enumerating the collection from C# in foreach.
	/// </summary>
	/// <remarks>
	/// Internal class used to allow enumerating the collection from C#.
	/// <code>
	/// foreach (Node Node in Nodes)
	/// 	Node.Caption = "";
	/// </code>
	/// </remarks>
	public abstract class Enumerable<T> : IEnumerable, IEnumerator
	{
		/// <summary>
		/// The collection is its own enumerator, so it calls Reset first; two foreach loops over
		/// the same instance at once share one cursor.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			Reset();
			return this;
		}

		public object Current
		{
			get 
			{
				return this[current];
			}
		}

		internal int current = -1;

		public void Reset() 
		{
			current = -1;
		}

		public bool MoveNext() 
		{	
			// The cursor moves forward before the test, so the first call lands on index 0. Count
			// is read again on every step, so adding or removing nodes mid-loop changes where the
			// loop ends.
			return ((current = current + 1) < Count);
		}

		public abstract int Count { get; }
		public abstract T this[int Index] { get; }

		protected Enumerable()
		{
		}
	}
}
