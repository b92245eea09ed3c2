/*
 * Wraps a native handle and forwards skin operations to the WAppInt export. Its second argument
 * picks the operation: 1 adds or replaces by ID, 2 removes one ID, 3 clears all. The wrapper keeps
 * only the handle, so the skins themselves are held on the native side.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.ComponentModel;

namespace selrebex.EXORGCHARTLib
{
	public class Appearance
	{
		#region Implementation declarations of the methods and properties
		[DllImport("exorgchart.net", EntryPoint="WAppInt")]
		static extern int WAppInt(IntPtr Handle, int ID, int Property, [MarshalAs(UnmanagedType.Struct)] object Value);
		#endregion

		protected IntPtr m_nHandle = IntPtr.Zero;
		internal Appearance(IntPtr Handle)
		{
			m_nHandle = Handle;
		}

		[
		Description("Adds or replaces a skin object to the control.")
		]
		public virtual bool Add( int ID, object Skin)
		{
			// A zero return from the native call becomes false. Any other value counts as success;
			// the string overload below follows the same rule.
			if (WAppInt( m_nHandle, 1, ID, Skin) == 0)
				return false;
			return true;
		}

		[
		Description("Adds or replaces a skin object to the control.")
		]
		public virtual bool Add( int ID, string Skin)
		{
			if (WAppInt( m_nHandle, 1, ID, Skin) == 0)
				return false;
			return true;
		}

		[
		Description("Removes a specific skin from the control")
		]
		public virtual void Remove( int ID)
		{
			WAppInt( m_nHandle, 2, ID, null);
		}

		[
		Description("Removes all skins in the control")
		]
		public virtual void Clear()
		{
			WAppInt( m_nHandle, 3, 0, null);
		}
	}
}
