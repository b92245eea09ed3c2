/*
 * Exposes a native node collection and routes every operation through the single export WCNodes.
 * Its second argument picks the action: 0 looks up, 1 counts, 2 adds, 3 removes, 4 clears. Parent
 * arguments are reduced to keys before the call, and each returned handle is wrapped in a new
 * Node. Enumeration comes from Enumerable<Node>, which drives Count and the integer indexer, so
 * each foreach step queries the library again.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace selrebex.EXORGCHARTLib
{
	/// <summary>
	/// Through the base class the collection is its own enumerator. All loops over one Nodes
	/// instance therefore share the same cursor position.
	/// </summary>
	public class Nodes : Enumerable<Node>
	{
		#region Implementation declarations of the methods and properties
		[DllImport("exorgchart.net", EntryPoint="WCNodes")]
		static extern int WCNodes(IntPtr Handle, int ID, [MarshalAs(UnmanagedType.Struct)] object P1, [MarshalAs(UnmanagedType.Struct)] object P2, [MarshalAs(UnmanagedType.Struct)] object P3, [MarshalAs(UnmanagedType.Struct)] object P4, [MarshalAs(UnmanagedType.Struct)] object P5);
		#endregion

		protected int m_nRefresh;
		protected IntPtr m_nHandle = IntPtr.Zero;
		internal Nodes(IntPtr Handle)
		{
			m_nHandle = Handle;
		}

		/// <summary>
		/// A Node argument is replaced by its Key. Any other value, such as a key string or an
		/// index, is passed as is, and null stays null. The test compares GetType() with
		/// typeof(Node), so an instance of a subclass is passed as the object itself.
		/// </summary>
		internal object getParent(object Parent)
		{
			if (Parent != null)
				return (Parent.GetType() == typeof(Node) ? (Parent as Node).Key : Parent);
			return null;
		}

		internal Node getNode(int nHandle)
		{
			if (nHandle != 0)
				return new Node((IntPtr)nHandle);
			return null;
		}

		[
		Description("Adds a child node and returns a reference to the newly created object.")
		]
		public virtual Node Add(string Caption)
		{
			// A zero handle means no node was created and is reported as an ArgumentException,
			// whereas the indexers return null in that case.
			IntPtr retVal = (IntPtr)WCNodes(m_nHandle, 2, Caption, null, null, null, null);
			if (retVal != IntPtr.Zero)
				return new Node(retVal);
			throw new System.ArgumentException("Failed to add a new node.");
		}

		[
		Description("Adds a child node and returns a reference to the newly created object.")
		]
		public virtual Node Add(string Caption, object Parent)
		{
			IntPtr retVal = (IntPtr)WCNodes(m_nHandle, 2, Caption, getParent(Parent), null, null, null);
			if (retVal != IntPtr.Zero)
				return new Node(retVal);
			throw new System.ArgumentException("Failed to add a new node.");
		}

		[
		Description("Adds a child node and returns a reference to the newly created object.")
		]
		public virtual Node Add(string Caption, object Parent, object Key)
		{
			IntPtr retVal = (IntPtr)WCNodes(m_nHandle, 2, Caption, getParent(Parent), Key, null, null);
			if (retVal != IntPtr.Zero)
				return new Node(retVal);
			throw new System.ArgumentException("Failed to add a new node.");
		}

		[
		Description("Adds a child node and returns a reference to the newly created object.")
		]
		public virtual Node Add(string Caption, object Parent, object Key, int Image, object Picture)
		{
			// Key and Picture fill the third and fifth slots, and Picture passes through
			// IPDH.TRYImage first.
			IntPtr retVal = (IntPtr)WCNodes(m_nHandle, 2, Caption, getParent(Parent), Key, Image, IPDH.TRYImage(Picture));
			if (retVal != IntPtr.Zero)
				return new Node(retVal);
			throw new System.ArgumentException("Failed to add a new node.");
		}

		[
		Description("Adds a child node and returns a reference to the newly created object.")
		]
		public virtual Node Add(string Caption, object Parent, int Image)
		{
			// Sends null in the Key slot so that Image still lands in the fourth argument.
			IntPtr retVal = (IntPtr)WCNodes(m_nHandle, 2, Caption, getParent(Parent), null, Image, null);
			if (retVal != IntPtr.Zero)
				return new Node(retVal);
			throw new System.ArgumentException("Failed to add a new node.");
		}

		[
		Description("Adds a child node and returns a reference to the newly created object.")
		]
		public virtual Node Add(string Caption, object Parent, int Image, object Picture)
		{
			IntPtr retVal = (IntPtr)WCNodes(m_nHandle, 2, Caption, getParent(Parent), null, Image, IPDH.TRYImage(Picture));
			if (retVal != IntPtr.Zero)
				return new Node(retVal);
			throw new System.ArgumentException("Failed to add a new node.");
		}

		[
		Description("Adds a child node and returns a reference to the newly created object.")
		]
		public virtual Node Add(string Caption, object Parent, object Key, object Image, object Picture)
		{
			// Image is typed object here, so any value is forwarded as a variant.
			IntPtr retVal = (IntPtr)WCNodes(m_nHandle, 2, Caption, getParent(Parent), Key, Image, IPDH.TRYImage(Picture));
			if (retVal != IntPtr.Zero)
				return new Node(retVal);
			throw new System.ArgumentException("Failed to add a new node.");
		}

		[
		Description("Removes all objects in a collection.")
		]
		public virtual void Clear()
		{
			WCNodes(m_nHandle, 4, null, null, null, null, null);
		}

		[
		Description("Removes a specific member from the Nodes collection.")
		]
		public virtual void Remove(int Index)
		{
			// Remove throws when the library returns 0, while Clear ignores its result.
			if (WCNodes(m_nHandle, 3, Index, null, null, null, null) == 0)
				throw new System.ArgumentException("Failed to remove the node.");
		}

		[
		Description("Removes a specific member from the Nodes collection.")
		]
		public virtual void Remove(string Key)
		{
			if (WCNodes(m_nHandle, 3, Key, null, null, null, null) == 0)
				throw new System.ArgumentException("Failed to remove the node.");
		}

		[
		Description("Removes a specific member from the Nodes collection.")
		]
		public virtual void Remove(Node Node)
		{
			// A null Node is skipped without any call. Otherwise the node is removed by its Key,
			// not by its handle.
			if (Node != null && WCNodes(m_nHandle, 3, Node.Key, null, null, null, null) == 0)
				throw new System.ArgumentException("Failed to remove the node.");
		}

		/// <summary>
		/// Number of items of the Nodes collection.
		/// </summary>
		[
		Description("Returns the number of objects in a collection.")
		]
		public override int Count
		{
			get
			{
				// The base enumerator reads Count on every MoveNext. Adding or removing nodes
				// during a loop therefore moves the point where iteration stops.
				return WCNodes(m_nHandle, 1, null, null, null, null, null);
			}
		}

		/// <summary>
		/// Item indexer of the Node object by its index.
		/// </summary>
		[
		Description("Returns a specific node of the Nodes collection.")
		]
		public override Node this[int Index]
		{
			get
			{
				// Both indexers use action 0; only the variant type of the argument, int or
				// string, differs. A zero handle becomes null instead of an exception.
				return getNode(WCNodes(m_nHandle, 0, Index, null, null, null, null));
			}
		}

		/// <summary>
		/// Item indexer of the Node object by its key.
		/// </summary>
		[
		Description("Returns a specific node of the Nodes collection.")
		]
		public Node this[string Key]
		{
			get
			{
				return getNode(WCNodes(m_nHandle, 0, Key, null, null, null, null));
			}
		}
	}
}
