/*
 * Wraps one native node handle and exposes the node's state through properties and methods, each
 * making one call into the native library with the handle and a numeric property ID. Integers,
 * enums and booleans go through NodGInt/NodSInt, text through NodGStr/NodSStr, and variants
 * through NodGVar/NodSVar. Parameterized commands such as adding assistants or reading per-key
 * link settings go through NodC and NodCG. Nothing is cached in managed memory, so every read
 * reflects the native state at that moment. Calls that return related nodes wrap the returned
 * handle in a new Node, or yield null when the handle is zero.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;

namespace selrebex.EXORGCHARTLib
{
	/// <summary>
	/// Holds no state except the native handle. Two Node objects for the same native node are
	/// separate instances, so reference equality does not tell whether they denote the same node.
	/// </summary>
	public class Node
	{
		#region Implementation declarations of the methods and properties
		/// <summary>
		/// Getters and setters keyed by property ID: the G variants read and the S variants write.
		/// The Var pair also takes a sub-property argument, which every call in this class passes
		/// as 0.
		/// </summary>
		[DllImport("exorgchart.net", EntryPoint="NodGInt")]
		static extern int NodGInt(IntPtr Handle, int ID);
		[DllImport("exorgchart.net", EntryPoint="NodSInt")]
		static extern void NodSInt(IntPtr Handle, int ID, int Value);
		[DllImport("exorgchart.net", EntryPoint="NodGStr")]
		static extern void NodGStr(IntPtr Handle, int ID, [MarshalAs(UnmanagedType.Struct)] ref object Result);
		[DllImport("exorgchart.net", EntryPoint="NodSStr")]
		static extern void NodSStr(IntPtr Handle, int ID, [MarshalAs(UnmanagedType.Struct)] object Value);
		[DllImport("exorgchart.net", EntryPoint="NodGVar")]
		static extern void NodGVar(IntPtr Handle, int ID, int Property, [MarshalAs(UnmanagedType.Struct)] ref object Result);
		[DllImport("exorgchart.net", EntryPoint="NodSVar")]
		static extern void NodSVar(IntPtr Handle, int ID, int Property, [MarshalAs(UnmanagedType.Struct)] object Value);
		/// <summary>
		/// NodC runs a command with up to three variant arguments and returns an integer; the Add
		/// and get_ methods treat that integer as a node handle. NodCG does the same and also hands
		/// back a variant through Result, which the get_LinkTo methods read.
		/// </summary>
		[DllImport("exorgchart.net", EntryPoint="NodC")]
		static extern int NodC(IntPtr Handle, int ID, [MarshalAs(UnmanagedType.Struct)] object P1, [MarshalAs(UnmanagedType.Struct)] object P2, [MarshalAs(UnmanagedType.Struct)] object P3);
		[DllImport("exorgchart.net", EntryPoint="NodCG")]
		static extern int NodCG(IntPtr Handle, int ID, [MarshalAs(UnmanagedType.Struct)] object P1, [MarshalAs(UnmanagedType.Struct)] object P2, [MarshalAs(UnmanagedType.Struct)] object P3, [MarshalAs(UnmanagedType.Struct)] ref object Result);

		/// <summary>
		/// Seeds the variant with an empty string, lets the native call overwrite it, and returns
		/// its ToString form.
		/// </summary>
		string NodGStr(IntPtr Handle, int ID)
		{
			object retVal = "";
			NodGStr(Handle, ID, ref retVal);
			return retVal.ToString();
		}
		#endregion

		/// <summary>
		/// Also read by another Node's Parent setter, which passes this handle to the library to
		/// name the new parent.
		/// </summary>
		internal IntPtr m_nHandle = IntPtr.Zero;
		internal Node(IntPtr Handle)
		{
			m_nHandle = Handle;
		}

		/// <summary>
		/// Turns a returned handle into a wrapper, or returns null when the handle is zero. For
		/// example, if the FirstNode query yields 0, the property returns null rather than a Node
		/// around a null handle. This is how the navigation properties signal the end of a chain.
		/// </summary>
		internal Node getNode(int nHandle)
		{
			if (nHandle != 0)
				return new Node((IntPtr)nHandle);
			return null;
		}

		/// <summary>
		/// DefaultValue and Description only inform designers and property grids; they do not set
		/// anything on the native node.
		/// </summary>
		[
		DefaultValue(""),
		Description("Specifies the node's caption.")
		]
		public virtual string Caption
		{
			get
			{
				return NodGStr(m_nHandle, 1);
			}
			set
			{
				NodSStr(m_nHandle, 1, value);
			}
		}

		[
		Description("Specifies a value that indicates the index of icon being displayed in the node."),
		DefaultValue(0)
		]
		public virtual int Image
		{
			get
			{
				return NodGInt(m_nHandle, 2);
			}
			set
			{
				NodSInt(m_nHandle, 2, value);
			}
		}

		[
		Description("Specifies the alignment of the icon within the node."),
		DefaultValue(ImageAlignmentEnum.exImageLeft)
		]
		public virtual ImageAlignmentEnum ImageAlignment
		{
			get
			{
				return (ImageAlignmentEnum)NodGInt(m_nHandle, 3);
			}
			set
			{
				NodSInt(m_nHandle, 3, (int)value);
			}
		}

		[
		Description("Retrieves or sets a graphic to be displayed in the node.")
		]
		public virtual object Picture
		{
			get
			{
				object retVal = null;
				NodGVar(m_nHandle, 4, 0, ref retVal);
				return retVal;
			}
			set
			{
				// The setter hands the library the result of IPDH.TRYImage, not the assigned
				// object itself. The getter returns whatever variant the library writes back.
				NodSVar(m_nHandle, 4, 0, IPDH.TRYImage(value));
			}
		}

		[
		Description("Specifies the alignment of the picture within the node."),
		DefaultValue(ImageAlignmentEnum.exImageTop)
		]
		public virtual ImageAlignmentEnum PictureAlignment
		{
			get
			{
				return (ImageAlignmentEnum)NodGInt(m_nHandle, 5);
			}
			set
			{
				NodSInt(m_nHandle, 5, (int)value);
			}
		}

		[
		Description("Assigns an user extra data to the node.")
		]
		public virtual object UserData
		{
			get
			{
				object retVal = null;
				NodGVar(m_nHandle, 6, 0, ref retVal);
				return retVal;
			}
			set
			{
				// Unlike Picture, UserData is forwarded unchanged as a variant in both directions.
				NodSVar(m_nHandle, 6, 0, value);
			}
		}

		[
		DefaultValue(""),
		Description("Specifies the description for the node's tooltip.")
		]
		public virtual string ToolTip
		{
			get
			{
				return NodGStr(m_nHandle, 7);
			}
			set
			{
				NodSStr(m_nHandle, 7, value);
			}
		}

		[
		Description("Specifies the title of the node's tooltip."),
		DefaultValue("")
		]
		public virtual string ToolTipTitle
		{
			get
			{
				return NodGStr(m_nHandle, 8);
			}
			set
			{
				NodSStr(m_nHandle, 8, value);
			}
		}

		[
		Description("Retrieves or sets a value that indicates the node's foreground color."),
		DefaultValue(0)
		]
		public virtual System.Drawing.Color ForeColor
		{
			// Colors cross the boundary as OLE color integers. For example,
			// ColorTranslator.ToOle(Color.Red) gives 0x0000FF (255), and FromOle(0xFFFFFF) gives
			// white. BackColor and BorderColor use the same conversion.
			get
			{
				return ColorTranslator.FromOle(NodGInt(m_nHandle, 9));
			}
			set
			{
				NodSInt(m_nHandle, 9, ColorTranslator.ToOle(value));
			}
		}

		[
		Description("Clears the node's foreground color.")
		]
		public virtual void ClearForeColor()
		{
			// Clearing uses its own property ID (10) rather than assigning a color through
			// ForeColor's ID 9.
			NodSInt(m_nHandle, 10, 0);
		}

		[
		Description("Retrieves or sets a value that indicates the node's background color."),
		DefaultValue(0xffffff)
		]
		public virtual System.Drawing.Color BackColor
		{
			get
			{
				return ColorTranslator.FromOle(NodGInt(m_nHandle, 11));
			}
			set
			{
				NodSInt(m_nHandle, 11, ColorTranslator.ToOle(value));
			}
		}

		[
		Description("Retrieves or sets a value that indicates the node's background color."),
		DefaultValue(0xffffff)
		]
		public virtual int BackColor32
		{
			// Uses the same ID 11 as BackColor but skips ColorTranslator, exposing the raw OLE
			// integer. The default 0xffffff here is therefore the white that BackColor would
			// report.
			get
			{
				return NodGInt(m_nHandle, 11);
			}
			set
			{
				NodSInt(m_nHandle, 11, value);
			}
		}

		[
		Description("Clears the node's background color.")
		]
		public virtual void ClearBackColor()
		{
			NodSInt(m_nHandle, 12, 0);
		}

		[
		Description("Specifies the node's key."),
		DefaultValue("")
		]
		public virtual string Key
		{
			get
			{
				return NodGStr(m_nHandle, 13);
			}
			set
			{
				NodSStr(m_nHandle, 13, value);
			}
		}

		[
		Description("Retrieves or sets the parent of the node.")
		]
		public virtual Node Parent
		{
			get
			{
				return getNode(NodGInt(m_nHandle, 14));
			}
			set
			{
				// Assigning null leaves the node unchanged. Otherwise the new parent is identified
				// to the library by its native handle cast to int.
				if (value != null)
					NodSInt(m_nHandle, 14, (int)value.m_nHandle);
			}
		}

		[
		Description("Gets the first child node in the node collection.")
		]
		public virtual Node FirstNode
		{
			get
			{
				return getNode(NodGInt(m_nHandle, 15));
			}
		}

		[
		Description("Gets the last child node.")
		]
		public virtual Node LastNode
		{
			get
			{
				return getNode(NodGInt(m_nHandle, 16));
			}
		}

		[
		Description("Gets the next sibling node.")
		]
		public virtual Node NextNode
		{
			// Each navigation property fetches a handle and wraps it anew. Walking siblings with
			// NextNode therefore allocates one wrapper per step and ends when getNode returns
			// null.
			get
			{
				return getNode(NodGInt(m_nHandle, 17));
			}
		}

		[
		Description("Gets the previous sibling node.")
		]
		public virtual Node PrevNode
		{
			get
			{
				return getNode(NodGInt(m_nHandle, 18));
			}
		}

		[
		Description("Retrieves the number of child nodes.")
		]
		public virtual int NodeCount
		{
			get
			{
				return NodGInt(m_nHandle, 19);
			}
		}

		[
		Description("Specifies the position of the node."),
		DefaultValue(0)
		]
		public virtual int Position
		{
			get
			{
				return NodGInt(m_nHandle, 21);
			}
			set
			{
				NodSInt(m_nHandle, 21, value);
			}
		}

		[
		Description("Gets the index of the node within the control Nodes collection."),
		DefaultValue(0)
		]
		public virtual int Index
		{
			get
			{
				return NodGInt(m_nHandle, 22);
			}
		}

		[
		Description("Specifies the maximum width of the node's caption."),
		DefaultValue(128)
		]
		public virtual int Width
		{
			get
			{
				return NodGInt(m_nHandle, 23);
			}
			set
			{
				NodSInt(m_nHandle, 23, value);
			}
		}

		[
		Description("Enables or disables the node."),
		DefaultValue(true)
		]
		public virtual bool Enabled
		{
			// Booleans travel as integers: the getter treats any nonzero value as true, and the
			// setter writes 1 or 0. Every bool property below follows the same pattern.
			get
			{
				if (NodGInt(m_nHandle, 24) == 0)
					return false;
				return true;
			}
			set
			{
				NodSInt(m_nHandle, 24, value ?1:0);
			}
		}

		[
		Description("Specifies a value that indicates whether the node has borders with round corners."),
		DefaultValue(true)
		]
		public virtual bool DrawRoundNode
		{
			get
			{
				if (NodGInt(m_nHandle, 25) == 0)
					return false;
				return true;
			}
			set
			{
				NodSInt(m_nHandle, 25, value ?1:0);
			}
		}

		[
		Description("Specifies the type of pen used to paint the node's borders."),
		DefaultValue(PenTypeEnum.exPenSolid)
		]
		public virtual PenTypeEnum PenBorderNode
		{
			get
			{
				return (PenTypeEnum)NodGInt(m_nHandle, 26);
			}
			set
			{
				NodSInt(m_nHandle, 26, (int)value);
			}
		}

		[
		Description("Specifies whether the node has shadow."),
		DefaultValue(true)
		]
		public virtual bool ShadowNode
		{
			get
			{
				if (NodGInt(m_nHandle, 27) == 0)
					return false;
				return true;
			}
			set
			{
				NodSInt(m_nHandle, 27, value ?1:0);
			}
		}

		[
		Description("Retrieves or sets a value that indicates whether the width of the node's caption is fixed."),
		DefaultValue(-1)
		]
		public virtual int FixedWidth
		{
			get
			{
				return NodGInt(m_nHandle, 28);
			}
			set
			{
				NodSInt(m_nHandle, 28, value);
			}
		}

		[
		Description("Retrieves or sets a value that indicates whether the height of the node's caption is fixed."),
		DefaultValue(-1)
		]
		public virtual int FixedHeight
		{
			get
			{
				return NodGInt(m_nHandle, 29);
			}
			set
			{
				NodSInt(m_nHandle, 29, value);
			}
		}

		[
		Description("Adds an assistant node.")
		]
		public virtual Node AddAssistant(string Caption)
		{
			// A zero handle from the library yields null here, whereas Nodes.Add throws in the
			// same case. Callers should check for null.
			return getNode(NodC(m_nHandle, 30, Caption, null, null));
		}

		[
		Description("Adds an assistant node.")
		]
		public virtual Node AddAssistant(string Caption, int Image)
		{
			// Image goes into the second variant slot; the one-argument overload sends null there,
			// and Picture uses the third slot.
			return getNode(NodC(m_nHandle, 30, Caption, Image, null));
		}

		[
		Description("Adds an assistant node.")
		]
		public virtual Node AddAssistant(string Caption, int Image, object Picture)
		{
			return getNode(NodC(m_nHandle, 30, Caption, Image, IPDH.TRYImage(Picture)));
		}

		[
		Description("Removes an assistant node.")
		]
		public virtual void RemoveAssistant(int Index)
		{
			// The NodC result is ignored, so nothing here reports whether an assistant at that
			// index was removed.
			NodC(m_nHandle, 31, Index, null, null);
		}

		[
		Description("Clears the assistant nodes.")
		]
		public virtual void ClearAssistants()
		{
			NodC(m_nHandle, 32, null, null, null);
		}

		[
		Description("Retrieves a value that specifies whether the node is an assistant."),
		DefaultValue(false)
		]
		public virtual bool IsAssistant
		{
			get
			{
				if (NodGInt(m_nHandle, 33) == 0)
					return false;
				return true;
			}
		}

		[
		Description("Specifies the number of assistant nodes."),
		DefaultValue(0)
		]
		public virtual int CountAssistants
		{
			get
			{
				return NodGInt(m_nHandle, 34);
			}
		}

		[
		Description("Retrieves an assistant node by its index.")
		]
		public virtual Node get_Assistant(int Index)
		{
			// The index is passed through as a variant, and a zero handle from the library yields
			// null.
			return getNode(NodC(m_nHandle, 35, Index, null, null));
		}

		[
		Description("Retrieves or sets a value that indicates whether the assistant node is on the left side."),
		DefaultValue(true)
		]
		public virtual bool Left
		{
			get
			{
				if (NodGInt(m_nHandle, 36) == 0)
					return false;
				return true;
			}
			set
			{
				NodSInt(m_nHandle, 36, value ?1:0);
			}
		}

		[
		Description("Specifies whether the first child node and its siblings nodes are arranged vertically or horizontally."),
		DefaultValue(ArrangeSiblingEnum.exHorizontally)
		]
		public virtual ArrangeSiblingEnum ArrangeSiblingNodesAs
		{
			get
			{
				return (ArrangeSiblingEnum)NodGInt(m_nHandle, 37);
			}
			set
			{
				NodSInt(m_nHandle, 37, (int)value);
			}
		}

		[
		Description("Sets or returns whether a node in the hierarchy is expanded."),
		DefaultValue(true)
		]
		public virtual bool Expanded
		{
			get
			{
				if (NodGInt(m_nHandle, 38) == 0)
					return false;
				return true;
			}
			set
			{
				NodSInt(m_nHandle, 38, value ?1:0);
			}
		}

		[
		Description("Specifies whether the node displays the +/- buttons."),
		DefaultValue(true)
		]
		public virtual bool HasButton
		{
			get
			{
				if (NodGInt(m_nHandle, 39) == 0)
					return false;
				return true;
			}
			set
			{
				NodSInt(m_nHandle, 39, value ?1:0);
			}
		}

		[
		Description("Retrieves or sets a value that indicates the list of nodes that the source node links to.")
		]
		public virtual object LinkTo
		{
			get
			{
				object retVal = null;
				NodGVar(m_nHandle, 40, 0, ref retVal);
				return retVal;
			}
			set
			{
				// LinkTo is exchanged as a raw variant in both directions, so whatever form the
				// caller assigns is forwarded without conversion.
				NodSVar(m_nHandle, 40, 0, value);
			}
		}

		[
		Description("Shows or hides the links between node and its child nodes or its parent, if is it an assistant node."),
		DefaultValue(true)
		]
		public virtual bool ShowLinks
		{
			get
			{
				if (NodGInt(m_nHandle, 42) == 0)
					return false;
				return true;
			}
			set
			{
				NodSInt(m_nHandle, 42, value ?1:0);
			}
		}

		[
		Description("Specifies whether the round links are shown between parent and child nodes."),
		DefaultValue(false)
		]
		public virtual bool ShowRoundLink
		{
			get
			{
				if (NodGInt(m_nHandle, 43) == 0)
					return false;
				return true;
			}
			set
			{
				NodSInt(m_nHandle, 43, value ?1:0);
			}
		}

		[
		Description("Adds a node in the same group")
		]
		public virtual Node AddGroup(string Caption)
		{
			// Same slot layout and null-on-zero rule as AddAssistant, with command 44 instead of
			// 30.
			return getNode(NodC(m_nHandle, 44, Caption, null, null));
		}

		[
		Description("Adds a node in the same group")
		]
		public virtual Node AddGroup(string Caption, int Image)
		{
			return getNode(NodC(m_nHandle, 44, Caption, Image, null));
		}

		[
		Description("Adds a node in the same group")
		]
		public virtual Node AddGroup(string Caption, int Image, object Picture)
		{
			return getNode(NodC(m_nHandle, 44, Caption, Image, IPDH.TRYImage(Picture)));
		}

		[
		Description("Removes a node from the group.")
		]
		public virtual void RemoveGroup(int Index)
		{
			NodC(m_nHandle, 45, Index, null, null);
		}

		[
		Description("Clears the nodes in the same group.")
		]
		public virtual void ClearGroup()
		{
			NodC(m_nHandle, 46, null, null, null);
		}

		[
		Description("Specifies the number of nodes in the same group."),
		DefaultValue(0)
		]
		public virtual int CountGroup
		{
			get
			{
				return NodGInt(m_nHandle, 47);
			}
		}

		[
		Description("Retrieves an node in the group by its index.")
		]
		public virtual Node get_Group(int Index)
		{
			return getNode(NodC(m_nHandle, 48, Index, null, null));
		}

		[
		Description("Retrieves a value that specifies whether the node belongs to a group."),
		DefaultValue(false)
		]
		public virtual bool IsGroup
		{
			get
			{
				if (NodGInt(m_nHandle, 49) == 0)
					return false;
				return true;
			}
		}

		[
		Description("Increases the height of the group."),
		DefaultValue(15)
		]
		public virtual int InflateGroupY
		{
			get
			{
				return NodGInt(m_nHandle, 50);
			}
			set
			{
				NodSInt(m_nHandle, 50, value);
			}
		}

		[
		Description("Removes recursively the child nodes, the assistant nodes and all the nodes in the same group, and if possible remove the node itself.")
		]
		public virtual void Remove()
		{
			// The wrapper keeps its handle after this call, and nothing on the managed side marks
			// it as removed.
			NodC(m_nHandle, 51, null, null, null);
		}

		[
		Description("Specifies the alignment of the caption within the node."),
		DefaultValue(AlignmentEnum.LeftAlignment)
		]
		public virtual AlignmentEnum Alignment
		{
			get
			{
				return (AlignmentEnum)NodGInt(m_nHandle, 53);
			}
			set
			{
				NodSInt(m_nHandle, 53, (int)value);
			}
		}

		[
		Description("Specifies the node's border color."),
		DefaultValue(0)
		]
		public virtual System.Drawing.Color BorderColor
		{
			get
			{
				return ColorTranslator.FromOle(NodGInt(m_nHandle, 54));
			}
			set
			{
				NodSInt(m_nHandle, 54, ColorTranslator.ToOle(value));
			}
		}

		[
		Description("Specifies the width of the node's border."),
		DefaultValue(1)
		]
		public virtual int BorderWidth
		{
			get
			{
				return NodGInt(m_nHandle, 55);
			}
			set
			{
				NodSInt(m_nHandle, 55, value);
			}
		}

		[
		Description("Specifies the width of the node's picture."),
		DefaultValue(-1)
		]
		public virtual int PictureWidth
		{
			get
			{
				return NodGInt(m_nHandle, 56);
			}
			set
			{
				NodSInt(m_nHandle, 56, value);
			}
		}

		[
		Description("Specifies the height of the node's picture."),
		DefaultValue(-1)
		]
		public virtual int PictureHeight
		{
			get
			{
				return NodGInt(m_nHandle, 57);
			}
			set
			{
				NodSInt(m_nHandle, 57, value);
			}
		}

		[
		Description("Specifies the caption to be shown on the linkto lines.")
		]
		public virtual string get_LinkToCaption(string Key)
		{
			// Getter and setter share command 58. The getter sends only Key and reads the result
			// through NodCG; the setter sends Key and the new caption through NodC. A null result
			// becomes an empty string.
			object retVal = null;
			NodCG(m_nHandle, 58, Key, null, null, ref retVal);
			return (retVal == null ? "" : retVal.ToString());
		}

		[
		Description("Specifies the caption to be shown on the linkto lines.")
		]
		public virtual void set_LinkToCaption(string Key, string pVal)
		{
			NodC(m_nHandle, 58, Key, pVal, null);
		}

		[
		Description("Specifies the color for the linkto line.")
		]
		public virtual Color get_LinkToColor(string Key)
		{
			object retVal = null;
			NodCG(m_nHandle, 59, Key, null, null, ref retVal);
			// A null result becomes Color.Black. Otherwise the variant is converted with
			// Convert.ToInt32 and read as an OLE color, so 255 becomes red.
			return (retVal == null ? Color.Black : ColorTranslator.FromOle(System.Convert.ToInt32(retVal)));
		}

		[
		Description("Specifies the color for the linkto line.")
		]
		public virtual void set_LinkToColor(string Key, Color pVal)
		{
			// Sends the color as its OLE integer, the same encoding the getter decodes.
			NodC(m_nHandle, 59, Key, ColorTranslator.ToOle(pVal), null);
		}

		[
		Description("Specifies the width for the linkto line.")
		]
		public virtual int get_LinkToWidth(string Key)
		{
			object retVal = null;
			NodCG(m_nHandle, 60, Key, null, null, ref retVal);
			// A null result becomes width 1. Otherwise Convert.ToInt32 is applied, so a variant
			// holding 3.0 yields 3.
			return (retVal == null ? 1 : System.Convert.ToInt32(retVal));
		}

		[
		Description("Specifies the color for the linkto line.")
		]
		public virtual void set_LinkToWidth(string Key, int pVal)
		{
			NodC(m_nHandle, 60, Key, pVal, null);
		}

		[
		Description("Specifies whether the linkto line shows its direction.")
		]
		public virtual bool get_LinkToShowDir(string Key)
		{
			object retVal = null;
			NodCG(m_nHandle, 61, Key, null, null, ref retVal);
			// A null result becomes false. Otherwise Convert.ToBoolean decides, so any nonzero
			// number reads as true.
			return (retVal != null && System.Convert.ToBoolean(retVal));
		}

		[
		Description("Specifies whether the linkto line shows its direction.")
		]
		public virtual void set_LinkToShowDir(string Key, bool pVal)
		{
			NodC(m_nHandle, 61, Key, pVal, null);
		}

		[
		Description("Specifies the style of the linkto line.")
		]
		public virtual PenTypeEnum get_LinkToPen(string Key)
		{
			object retVal = null;
			NodCG(m_nHandle, 62, Key, null, null, ref retVal);
			// A null result becomes exPenDot. Other results are converted to int and cast to the
			// enum as is.
			return (retVal == null ? PenTypeEnum.exPenDot : (PenTypeEnum)System.Convert.ToInt32(retVal));
		}

		[
		Description("Specifies the style of the linkto line.")
		]
		public virtual void set_LinkToPen(string Key, PenTypeEnum pVal)
		{
			NodC(m_nHandle, 62, Key, pVal, null);
		}

		[
		Description("Specifies whether the linkto line is shown linear or round.")
		]
		public virtual bool get_LinkToRound(string Key)
		{
			object retVal = null;
			NodCG(m_nHandle, 63, Key, null, null, ref retVal);
			return (retVal != null && System.Convert.ToBoolean(retVal));
		}

		[
		Description("Specifies whether the linkto line is shown linear or round.")
		]
		public virtual void set_LinkToRound(string Key, bool pVal)
		{
			NodC(m_nHandle, 63, Key, pVal, null);
		}

		[
		Description("Specifies the aspect ratio of the node's picture."),
		DefaultValue(AspectRatioEnum.exAspectRatioNone)
		]
		public virtual AspectRatioEnum PictureAspectRatio
		{
			get
			{
				return (AspectRatioEnum)NodGInt(m_nHandle, 64);
			}
			set
			{
				NodSInt(m_nHandle, 64, (int)value);
			}
		}

		[
		Description("Increases the width of the group."),
		DefaultValue(15)
		]
		public virtual int InflateGroupX
		{
			get
			{
				// Pairs with InflateGroupY (ID 50) for the other axis; both declare 15 as their
				// default.
				return NodGInt(m_nHandle, 65);
			}
			set
			{
				NodSInt(m_nHandle, 65, value);
			}
		}

		[
		Description("Shows or hides the direction between the node and its parent."),
		DefaultValue(true)
		]
		public virtual bool ShowLinkDir
		{
			get
			{
				if (NodGInt(m_nHandle, 66) == 0)
					return false;
				return true;
			}
			set
			{
				NodSInt(m_nHandle, 66, value ?1:0);
			}
		}

		[
		Description("Specifies the caption on the node's link."),
		DefaultValue("")
		]
		public virtual string LinkCaption
		{
			get
			{
				// One caption per node, unlike get_LinkToCaption, which takes a Key argument and
				// stores a caption per key.
				return NodGStr(m_nHandle, 67);
			}
			set
			{
				NodSStr(m_nHandle, 67, value);
			}
		}
	}
}
