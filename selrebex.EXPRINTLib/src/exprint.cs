/*
 * Exposes a native print and print-preview engine as a designer-visible component that forwards
 * almost all work to a native library. The constructor gets a native handle from CallC, and that
 * handle goes with every later call. Most properties and methods go through one of three entry
 * points: PGVar reads a value by dispatch id and an integer argument, PSVar writes one, and PCVar
 * passes up to four arguments and gets a result back. Font handles made for the native side are
 * kept in fields and deleted when they are replaced or at Dispose. Events are raised by protected
 * on* methods, and each one fires both a plain-argument delegate and an EventArgs-based Z
 * counterpart.
 */
using System;

namespace selrebex.EXPRINTLib
{
	public class exprint : System.ComponentModel.Component
	{
		/// <summary>
		/// Name of the native library that CallC, PGVar, PSVar and PCVar bind to. Changing it
		/// retargets all four of them, but not the gdi32 DeleteObject import.
		/// </summary>
		internal const string netFile = "exprint.net";

		/// <summary>
		/// The numeric value of each member is what crosses to the native side as the ID argument,
		/// so the value, not the name, selects the property or method reached. The same id serves
		/// both the getter (PGVar) and the setter (PSVar) of a property.
		/// </summary>
		private enum DISPIDs
		{
			DISPID_VERSION = 0x1,
			DISPID_PRINTEXT = 0x2,
			DISPID_PRINT = 0x3,
			DISPID_PREVIEW = 0x4,
			DISPID_CAPTION2 = 0x5,
			DISPID_HWND = 0x6,
			DISPID_SHOWPAGENUMBERS = 0x7,
			DISPID_PAGENUMBERSPOSITION = 0x8,
			DISPID_PAGENUMBERSALIGNMENT = 0x9,
			DISPID_CAPTIONPOSITION = 0xa,
			DISPID_CAPTIONALIGNMENT = 0xb,
			DISPID_OPTIONS = 0xc,
			DISPID_PAGEORIENTATION = 0xd,
			DISPID_SETTINGS = 0xe,
			DISPID_ITEMCAPTION = 0xf,
			DISPID_EXTRACAPTION = 0x10,
			DISPID_DEBUG = 0x11,
			DISPID_PRINTEX2T = 0x12,
			DISPID_ENCODE64 = 0x13,
			DISPID_ENCODE64ICONS = 0x14,
			DISPID_PRINTERS = 0x15,
			DISPID_CLIENTWIDTH = 0x16,
			DISPID_CLIENTHEIGHT = 0x17,
			DISPID_ASSCREEN = 0x18,
			DISPID_TOOLBARFORMAT = 0x19,
			DISPID_ITEMTOOLTIP = 0x1A,
			DISPID_IMAGES = 0x1B,
			DISPID_REPLACEICON = 0x1C,
			DISPID_GETHTMLPICTURE = 0x1D,
			DISPID_SETHTMLPICTURE = 0x1E,
			DISPID_PAGERANGE = 0x1F,
			DISPID_PAGESCOUNT = 0x20,
			DISPID_PAGENUMBERFORMAT = 0x21,
			DISPID_RUNTIMEKEY = 0x22,
			DISPID_STARTPAGENUMBER = 0x23,
			DISPID_FOREGROUND = 0x24,
			DISPID_SHOWMARGINS = 0x25,
			DISPID_PAGEFRAMESTYLE = 0x26,
			DISPID_PAGEFRAMECOLOR = 0x27,
			DISPID_AUTORELEASE = 0x28,
			DISPID_COPYTO = 0x29,
			DISPID_PRINTEXTS = 0x2A,
			DISPID_TEMPLATE = 0x2B,
			DISPID_TEMPLATEIMAGES = 0x2C,
			DISPID_EXTEMPLATE = 0x2D,
			DISPID_TEMPLATEDEF = 0x2E,
			DISPID_DECODE64TEXT = 0x2F,
			DISPID_ENCODE64TEXT = 0x30,
			DISPID_DECODE64TEXTA = 0x31,
			DISPID_ENCODE64TEXTA = 0x32,
			DISPID_DECODE64TEXTW = 0x33,
			DISPID_ENCODE64TEXTW = 0x34,
			DISPID_TEMPLATEPUT = 0x35,
			DISPID_PREVIEWSETTINGS = 0x36,
			DISPID_UILIMITPAGESCOUNT = 0x37,
			DISPID_UILIMITPAGESCOUNTMESSAGE = 0x38,
			DISPID_PREVIEWSTATE = 0x39,
			DISPID_FORMATABC = 0x3A,
			DISPID_ATTACHTEMPLATE = 0x3B,
			DISPID_ME = 0x3C,
			DISPID_IMAGESIZE = 0x3D,
			DISPID_TOOLBARFONT = 0x3E,
			/// <summary>
			/// These two negative ids match the stock COM dispatch ids for Font and Refresh, unlike
			/// the sequential ids above; the Font property and the Refresh method use them.
			/// </summary>
			DISPID_FONT = -512,
			DISPID_REFRESH = -550,
		}



		#region Members
		/// <summary>
		/// Option selects the action: the constructor passes 0 with a zero handle and this, and
		/// Dispose passes 2 with the live handle and null. In both cases the returned pointer is
		/// stored back into m_nHandle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(
			 netFile)]
		private static extern System.IntPtr CallC(int Option, System.IntPtr Handle, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Object);


		/// <summary>
		/// Reads a value into Result, which is marshaled as a VARIANT. Property carries a sub-index
		/// such as a Field or Item, the ShowUI flag for printing, or 0 when unused.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(
			 netFile)]
		private static extern void PGVar(System.IntPtr Handle, DISPIDs ID, int Property, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Result);


		/// <summary>
		/// Writes Value, marshaled as a VARIANT, to the property chosen by ID, with Property as the
		/// same sub-index or 0 used by PGVar.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(
			netFile)]
		private static extern void PSVar(System.IntPtr Handle, DISPIDs ID, int Property, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);

		/// <summary>
		/// General call with four VARIANT arguments and a VARIANT result; callers pass null for the
		/// arguments they don't use. set_HTMLPicture also sends its input through Result.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(
			netFile)]
		private static extern void PCVar(System.IntPtr Handle, DISPIDs ID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object P1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object P2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object P3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object P4, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Result);

		/// <summary>
		/// Deletes a GDI font handle made by Font.ToHfont.
		/// </summary>
		[System.Runtime.InteropServices.DllImport(
			"gdi32")]
		private static extern bool DeleteObject(System.IntPtr Handle);

		/// <summary>
		/// Deletes a font handle that was passed to the native side, and returns a cleared handle.
		/// Under Mono ToHfont hands back the Font's own object and gdi32 has no DeleteObject, so
		/// nothing is deleted there.
		/// </summary>
		private static System.IntPtr DeleteFont(System.IntPtr hFont)
		{
			// A zero handle is skipped, so clearing a field that was never set, or one already
			// cleared, does nothing.
			if (hFont != System.IntPtr.Zero && System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
				DeleteObject(hFont);
			// Returning Zero lets a caller write field = DeleteFont(field), deleting the handle
			// and clearing the field in one step, as Dispose does.
			return System.IntPtr.Zero;
		}

		#endregion


		#region Constructor/Dispose

		/// <summary>
		/// Native handle from the constructor; every PGVar, PSVar and PCVar call passes it. After
		/// Dispose it holds whatever CallC option 2 returned.
		/// </summary>
		protected System.IntPtr m_nHandle = System.IntPtr.Zero;

		// The font handles last passed to the native side, deleted when replaced and at Dispose.
		private System.IntPtr m_hFont = System.IntPtr.Zero, m_hToolBarFont = System.IntPtr.Zero;

		/// <summary>
		/// Created with the instance so that AttachTemplate and Dispose can use it without a null
		/// check at attach time. Dispose still checks it for null.
		/// </summary>
		internal ex.ObjectEventTemplate m_ObjectEventTemplate = new ex.ObjectEventTemplate();


		public exprint()
		{
			// Option 0 with a zero handle and this as the object; all later native calls depend on
			// the handle returned here.
			m_nHandle = CallC(0, IntPtr.Zero, this);
		}


		protected override void Dispose(bool disposing)
		{
			// Detaches the template first, while m_nHandle still refers to the live native object.
			if (m_ObjectEventTemplate != null)
				m_ObjectEventTemplate.DettachTemplate();
			
			// Releases the native object and stores the returned value as the new handle.
			m_nHandle = CallC(2, m_nHandle, null);
			// The font handles are deleted only after the native object is released, so the native
			// side is never left holding a deleted font while it is still alive.
			m_hFont = DeleteFont(m_hFont);
			m_hToolBarFont = DeleteFont(m_hToolBarFont);
			base.Dispose(disposing);
		}

		#endregion


		#region Properties

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the control's version")]
		[System.ComponentModel.DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual string Version
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_VERSION, 0, ref P1);

				// The native version is the base. A null result from PGVar throws here.
				string version = P1.ToString();

				char majorSeparator = '.';
				char minorSeparator = '/';

				string fileVersion = "";
				string asmVersion = "";
				Type currentType = this.GetType();
				if (currentType != null)
				{
					System.Reflection.Assembly asm = currentType.Assembly;
					if (asm != null)
					{
						// Only the first AssemblyFileVersionAttribute found is used; inherited
						// attributes are included.
						object[] atts = asm.GetCustomAttributes(typeof(System.Reflection.AssemblyFileVersionAttribute), true);
						if ((atts != null) && (atts.Length > 0))
						{
							System.Reflection.AssemblyFileVersionAttribute fileVersionAttribute =
								atts[0] as System.Reflection.AssemblyFileVersionAttribute;

							if (fileVersionAttribute != null)
								fileVersion = fileVersionAttribute.Version;
						}

						System.Reflection.AssemblyName asmName = asm.GetName();
						if (asmName != null)
							asmVersion = asmName.Version.ToString();
					}
				}

				if (fileVersion.Length > 0)
				{

					string[] versionParts = version.Split(majorSeparator);
					string[] fileVersionParts = fileVersion.Split('.');

					string newVersion = "";

					// Only the parts both versions have are compared. Extra native parts are
					// appended unchanged by the loop below, and extra file-version parts are
					// dropped.
					int i = 0, min = Math.Min(versionParts.Length, fileVersionParts.Length);
					for (i = 0; i < min; ++i)
					{
						if (i > 0)
							newVersion += majorSeparator;

						newVersion += versionParts[i];
						if (versionParts[i] != fileVersionParts[i])
							newVersion += minorSeparator + fileVersionParts[i];
					}
					for (i = min; i < versionParts.Length; ++i)
						newVersion += majorSeparator + versionParts[i];

					version = newVersion;
				}

				// IntPtr.Size*8 is 32 or 64 for the running process. In the example above, a
				// 64-bit process makes it 1.0.5/6.2.64.
				version = version + majorSeparator + (IntPtr.Size * 8).ToString();
				
				if (asmVersion.Length > 0)
					version = version + " (" + asmVersion + ")";
				
				return version;
			}
		}

		/// <summary>
		/// Turns a print source into a native window handle. An IntPtr is used as it is, a Control
		/// gives its Handle (which creates the window if it doesn't exist yet), and any other
		/// object is read through a public Handle property by reflection. Null, or an object with
		/// no such property, gives IntPtr.Zero. If that property isn't an IntPtr, the cast throws.
		/// </summary>
		protected IntPtr HandlePrintExt(object printExt)
		{
			IntPtr handle = IntPtr.Zero;
			if (printExt != null)
			{
				// An exact type match, so only a boxed IntPtr takes this branch.
				if (printExt.GetType() == typeof (IntPtr))
					handle = (IntPtr) printExt;
				else
				{
					System.Windows.Forms.Control ctrl = printExt as System.Windows.Forms.Control;
					if (ctrl != null)
						handle = ctrl.Handle;
					else
					{
						System.Reflection.PropertyInfo prop = printExt.GetType().GetProperty("Handle");
						if (prop != null)
							handle = (IntPtr) prop.GetValue(printExt, null);
					}
				}
			}

			return handle;
		}

		/// <summary>
		/// Keeps the caller's object as given, so the getter returns that object, not the handle
		/// that was sent.
		/// </summary>
		protected object m_spPrintExt;
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies an object to be printed.")]
		[System.ComponentModel.DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public object PrintExt
		{
			get
			{
				return m_spPrintExt;
			}
			set
			{
				m_spPrintExt = value;
				// An object that can't be resolved still sends IntPtr.Zero to the native side.
				PSVar(m_nHandle, DISPIDs.DISPID_PRINTEXT, 0, HandlePrintExt(m_spPrintExt));
			}
		}

		/// <summary>
		/// Keeps the caller's object as given; the setter works out what is sent.
		/// </summary>
		protected object m_spPrintExts;
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies a collection of objects to be printed.")]
		[System.ComponentModel.DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public object PrintExts
		{
			get
			{
				return m_spPrintExts;
			}
			set
			{
				m_spPrintExts = value;
				// A single object that resolves to a handle is sent alone, and no collection
				// handling happens.
				IntPtr handle = HandlePrintExt(value);
				if (handle != IntPtr.Zero)
				{
					PSVar(m_nHandle, DISPIDs.DISPID_PRINTEXTS, 0, handle);
					return;
				}

				// Otherwise only a System.Array is enumerated, and its elements that resolve to a
				// zero handle are dropped. Example: an array of a Form, a string and IntPtr.Zero
				// sends one handle. A List or any other non-array value sends an empty array.
				System.Collections.Generic.List<IntPtr> items = new System.Collections.Generic.List<IntPtr>();
				System.Array values = value as System.Array;
				if (values != null)
				{
					foreach (object v in values)
					{
						handle = HandlePrintExt(v);
						if (handle != IntPtr.Zero)
							items.Add(handle);
					}
				}

				PSVar(m_nHandle, DISPIDs.DISPID_PRINTEXTS, 0, items.ToArray());
			}
		}

		/// <summary>
		/// The native result must convert to false for the method to throw. A null result is
		/// treated as success.
		/// </summary>
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Invokes the print preview main frame.")]
		public void Preview()
		{
			object P1 = null;
			PGVar(m_nHandle, DISPIDs.DISPID_PREVIEW, 0, ref P1);
			if ((P1 != null) && (!Convert.ToBoolean(P1)))
				throw new Exception("The PrintExt/PrintExts property must be set before calling Preview method");
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Prints the document.")]
		public void DoPrint()
		{
			object P1 = null;
			// Argument 1 is the ShowUI flag, so this call is the same as DoPrint(true).
			PGVar(m_nHandle, DISPIDs.DISPID_PRINT, 1, ref P1);
			if ((P1 != null) && (!Convert.ToBoolean(P1)))
				throw new Exception("The PrintExt/PrintExts property must be set before calling DoPrint method");
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Prints the document.")]
		public void DoPrint(bool ShowUI)
		{
			object P1 = null;
			// ShowUI is passed as 1 or 0 in PGVar's integer argument; the result check matches
			// Preview.
			PGVar(m_nHandle, DISPIDs.DISPID_PRINT, ShowUI ? 1 : 0, ref P1);
			if ((P1 != null) && (!Convert.ToBoolean(P1)))
				throw new Exception("The PrintExt/PrintExts property must be set before calling DoPrint method");
		}

		[System.ComponentModel.DefaultValue("Untitled Document")]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the document's caption")]
		[System.ComponentModel.DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public string Caption
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_CAPTION2, 0, ref P1);
				// Unlike PageRange, a null native result is not mapped to an empty string, so
				// ToString throws.
				return P1.ToString();
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_CAPTION2, 0, value);
			}
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Retrieves the control's window handle.")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual uint hWnd
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_HWND, 0, ref P1);
				// The boxed value must be exactly an Int32 to unbox; it is then reinterpreted as
				// unsigned. For example, -1 becomes 4294967295.
				return (uint)(int)P1;
			}
		}

		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies whether the page numbers are shown or hidden")]
		public bool ShowPageNumbers
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_SHOWPAGENUMBERS, 0, ref P1);
				// The unbox needs the native side to return a boolean VARIANT; a number or null
				// throws.
				return (bool)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_SHOWPAGENUMBERS, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(PositionEnum.exFooter)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the position of page numbers in the document.")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public PositionEnum PageNumbersPosition
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_PAGENUMBERSPOSITION, 0, ref P1);
				// The native value comes back as an int and is cast to the enum, so values not
				// defined in the enum still pass through.
				return (PositionEnum)(int)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_PAGENUMBERSPOSITION, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(AlignmentEnum.exRight)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the alignment of page numbers in the document.")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public AlignmentEnum PageNumbersAlignment
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_PAGENUMBERSALIGNMENT, 0, ref P1);
				return (AlignmentEnum)(int)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_PAGENUMBERSALIGNMENT, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(PositionEnum.exHeader)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the position of document's caption")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public PositionEnum CaptionPosition
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_CAPTIONPOSITION, 0, ref P1);
				return (PositionEnum)(int)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_CAPTIONPOSITION, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(AlignmentEnum.exCenter)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the alignment of document's alignment.")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public AlignmentEnum CaptionAlignment
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_CAPTIONALIGNMENT, 0, ref P1);
				return (AlignmentEnum)(int)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_CAPTIONALIGNMENT, 0, value);
			}
		}

		/// <summary>
		/// Untyped pass-through; whatever the native side returns or accepts is handed on without
		/// conversion.
		/// </summary>
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the document's options.")]
		public object Options
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_OPTIONS, 0, ref P1);
				return P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_OPTIONS, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(PageOrientationEnum.exPortrait)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the default page's orientation")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public PageOrientationEnum PageOrientation
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_PAGEORIENTATION, 0, ref P1);
				return (PageOrientationEnum)(int)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_PAGEORIENTATION, 0, value);
			}
		}

		#endregion



		#region Methods

		/// <summary>
		/// A single dispatch id covers every field; the field is chosen by PGVar's integer
		/// argument.
		/// </summary>
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Sets or gets a value that indicates the value for specified field.")]
		public object get_Settings(FieldsEnum Field)
		{
			object P1 = null;
			PGVar(m_nHandle, DISPIDs.DISPID_SETTINGS, (int)Field, ref P1);
			return P1;
		}

		/// <summary>
		/// Mirrors get_Settings: same id, with the field as the integer argument.
		/// </summary>
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Sets or gets a value that indicates the value for specified field.")]
		public void set_Settings(FieldsEnum Field, object pVal)
		{
			PSVar(m_nHandle, DISPIDs.DISPID_SETTINGS, (int)Field, pVal);
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies a value that indicates the caption for specified item.")]
		public virtual string get_ItemCaption(ItemCaptionEnum Item)
		{
			object P1 = null;
			PGVar(m_nHandle, DISPIDs.DISPID_ITEMCAPTION, (int)Item, ref P1);
			return P1.ToString();
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies a value that indicates the caption for specified item.")]
		public virtual void set_ItemCaption(ItemCaptionEnum Item, string pVal)
		{
			PSVar(m_nHandle, DISPIDs.DISPID_ITEMCAPTION, (int)Item, pVal);
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Adds or removes an additional caption on the page.")]
		public void ExtraCaption(object Key, object Caption, PositionEnum Position, AlignmentEnum Alignment)
		{
			object P1 = null;
			// The native result is read but discarded. Position and Alignment go as boxed enum
			// values.
			PCVar(m_nHandle, DISPIDs.DISPID_EXTRACAPTION, Key, Caption, Position, Alignment, ref P1);
		}

		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Times New Roman, 17world")]
		[System.ComponentModel.DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Retrieves or sets the control's font.")]
		public virtual System.Drawing.Font Font
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_FONT, 0, ref P1);
				// The native side returns the font handle as an Int32. Each read builds a new Font
				// from that handle.
				return System.Drawing.Font.FromHfont(new System.IntPtr((System.Int32)P1));
			}
			set
			{
				// ToHfont creates a new GDI font handle from the managed font, and the handle
				// crosses as a 32-bit int. It is kept until the next set or Dispose deletes it.
				System.IntPtr hFont = m_hFont;
				m_hFont = value.ToHfont();
				PSVar(m_nHandle, DISPIDs.DISPID_FONT, 0, (int)m_hFont);
				// The previous handle is deleted only after the native side has the new one, so it
				// never points at a deleted font. The return value is ignored because m_hFont
				// already holds the new handle.
				DeleteFont(hFont);
			}
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Encodes a picture/file to a BASE64 encoded string.")]
		public string get_Encode64(object Picture)
		{
			object P1 = null;
			PCVar(m_nHandle, DISPIDs.DISPID_ENCODE64, Picture, null, null, null, ref P1);
			// A null result maps to an empty string instead of throwing; the other encode and
			// decode methods follow the same rule.
			return P1 == null ? "" : (P1.ToString());
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Encodes a list of icons to a BASE64 encoded string.")]
		public string get_Encode64Icons(object Icons)
		{
			object P1 = null;
			PCVar(m_nHandle, DISPIDs.DISPID_ENCODE64ICONS, Icons, null, null, null, ref P1);
			return P1 == null ? "" : (P1.ToString());
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Gets the list of installed printers.")]
		public string Printers
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_PRINTERS, 0, ref P1);
				// Read-only. The native result is returned as its string form, and null throws.
				return P1.ToString();
			}
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Retrieves the width in pixels, of the drawing area of the printer page.")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual int ClientWidth
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_CLIENTWIDTH, 0, ref P1);
				// The unbox needs an exact Int32 result; ClientHeight below works the same way.
				return (int)P1;
			}
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Retrieves the height in pixels, of the drawing area of the printer page.")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual int ClientHeight
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_CLIENTHEIGHT, 0, ref P1);
				return (int)P1;
			}
		}


		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies whether the control creates the page's preview as it would be displayed on the screen.")]
		public virtual bool AsScreen
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_ASSCREEN, 0, ref P1);
				return (bool)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_ASSCREEN, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue("-1,100,101,102,106,-1,103,-1,104,-1,105")]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the CRD format to arrange the buttons inside the print's toolbar.")]
		public string ToolBarFormat
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_TOOLBARFORMAT, 0, ref P1);
				return P1.ToString();
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_TOOLBARFORMAT, 0, value);
			}
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Refreshes the print preview.")]
		public virtual void Refresh()
		{
			object P1 = null;
			// Invoked through PCVar with no arguments, using the negative stock Refresh id.
			PCVar(m_nHandle, DISPIDs.DISPID_REFRESH, null, null, null, null, ref P1);
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies a value that indicates the tooltip for specified item.")]
		public virtual string get_ItemToolTip(ItemCaptionEnum Item)
		{
			object P1 = null;
			PGVar(m_nHandle, DISPIDs.DISPID_ITEMTOOLTIP, (int)Item, ref P1);
			return P1.ToString();
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies a value that indicates the tooltip for specified item.")]
		public virtual void set_ItemToolTip(ItemCaptionEnum Item, string pVal)
		{
			PSVar(m_nHandle, DISPIDs.DISPID_ITEMTOOLTIP, (int)Item, pVal);
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Sets the control's image list at runtime.")]
		public virtual void Images(object Handle)
		{
			// A null argument is ignored, and no native call is made.
			if (Handle != null)
			{
				object P1 = null;
				IntPtr handle = IntPtr.Zero;

				// Exact type checks: a subclass of ImageList doesn't match here and falls through
				// to the string form below.
				if (Handle.GetType() == typeof(System.Windows.Forms.ImageList))
					handle = (Handle as System.Windows.Forms.ImageList).Handle;
				else if (Handle.GetType() == typeof(IntPtr))
					handle = (IntPtr)Handle;

				// The handle is sent as a 64-bit integer. If no handle was resolved, the object's
				// ToString is sent instead. Example: passing IntPtr.Zero sends the string "0".
				object images = handle.ToInt64();
				
				if (handle == IntPtr.Zero)
					images = Handle.ToString();

				PCVar(m_nHandle, DISPIDs.DISPID_IMAGES, images, null, null, null, ref P1);
			}
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Adds a new icon, replaces an icon or clears the print's image list.")]
		public virtual int ReplaceIcon(object Icon, object Index)
		{
			object P1 = null;
			PCVar(m_nHandle, DISPIDs.DISPID_REPLACEICON, Icon, Index, null, null, ref P1);
			// A null result becomes 0. Otherwise the result must be an exact Int32.
			return P1 == null ? 0 : (int)P1;
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Adds or replaces a picture in HTML captions")]
		public virtual object get_HTMLPicture(string Key)
		{
			object P1 = null;
			PCVar(m_nHandle, DISPIDs.DISPID_GETHTMLPICTURE, Key, null, null, null, ref P1);
			return P1;
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Adds or replaces a picture in HTML captions.")]
		public virtual void set_HTMLPicture(string Key, object pVal)
		{
			// The picture goes through IPDH.TRYImage and is then sent in PCVar's Result slot, not
			// as one of the four arguments; only the key goes as the first argument.
			object P1 = IPDH.TRYImage(pVal);
			PCVar(m_nHandle, DISPIDs.DISPID_SETHTMLPICTURE, Key, null, null, null, ref P1);
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the pages being sent to the printer. It supports page numbers and/or page ranges separated by commas. For instance: 1,5-7,9-")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual string PageRange
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_PAGERANGE, 0, ref P1);
				// A null result maps to an empty string, matching the DefaultValue of "".
				return P1 == null ? "" : P1.ToString();
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_PAGERANGE, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Returns the number of pages.")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual int PagesCount
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_PAGESCOUNT, 0, ref P1);
				// Convert.ToInt32 accepts any numeric VARIANT type, and a null result gives 0. The
				// property is read-only.
				return P1 == null ? 0 : Convert.ToInt32(P1);
			}
		}

		[System.ComponentModel.DefaultValue("<%page%>")]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the format to display the number of page.")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual string PageNumberFormat
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_PAGENUMBERFORMAT, 0, ref P1);
				return P1 == null ? "" : P1.ToString();
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_PAGENUMBERFORMAT, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(1)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the number to start page numbering.")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual int StartPageNumber
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_STARTPAGENUMBER, 0, ref P1);
				// A null result gives 1, the same as the declared DefaultValue.
				return P1 == null ? 1 : (int)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_STARTPAGENUMBER, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Brings the Preview window on the foreground and activates it.")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual int Foreground
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_FOREGROUND, 0, ref P1);
				// A null result gives 0. Other results must be an exact Int32.
				return P1 == null ? 0 : (int)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_FOREGROUND, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Retrieves or sets a value that specifies whether the page displays its margins so the user can resize the margins of the page at runtime.")]
		public bool ShowMargins
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_SHOWMARGINS, 0, ref P1);
				return (bool)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_SHOWMARGINS, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(PageFrameStyleEnum.exNoPageFrame)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the style of frame to be shown on printed pages.")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public PageFrameStyleEnum PageFrameStyle
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_PAGEFRAMESTYLE, 0, ref P1);
				// The native int is cast to the enum without checking the range.
				return (PageFrameStyleEnum)(int)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_PAGEFRAMESTYLE, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
		[System.ComponentModel.DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the color of frame to be shown on printed pages.")]
		public virtual System.Drawing.Color PageFrameColor
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_PAGEFRAMECOLOR, 0, ref P1);
				// Colors cross as OLE color ints. ToOle turns a system color into an OLE
				// system-color value instead of plain RGB, and FromOle maps it back.
				return System.Drawing.ColorTranslator.FromOle((int)P1);
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_PAGEFRAMECOLOR, 0, System.Drawing.ColorTranslator.ToOle(value));
			}
		}


		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("CopyTo(Path) method copies the pages to EMF files to specified path, for viewing or editing later using applications such as MS Office Picture Manager, MS Paint, and so on.")]
		public virtual long CopyTo(string Path)
		{
			object P1 = null;
			PCVar(m_nHandle, DISPIDs.DISPID_COPYTO, Path, null, null, null, ref P1);
			// A null result gives 0. Otherwise the native result goes through Convert.ToInt32 and
			// widens to long.
			return P1 == null ? 0 : Convert.ToInt32(P1);
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Decodes the giving string, from base64 format.")]
		public string get_Decode64Text(string Text64)
		{
			object P1 = null;
			// This and the five encode and decode methods below differ only in their dispatch id;
			// each sends the text as the first argument and maps a null result to "".
			PCVar(m_nHandle, DISPIDs.DISPID_DECODE64TEXT, Text64, null, null, null, ref P1);
			return P1 == null ? "" : (P1.ToString());
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Encodes the giving string, to base64 format.")]
		public string get_Encode64Text(string Text)
		{
			object P1 = null;
			PCVar(m_nHandle, DISPIDs.DISPID_ENCODE64TEXT, Text, null, null, null, ref P1);
			return P1 == null ? "" : (P1.ToString());
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Decodes ( and decompress ) the giving string, from base64 format to ANSI string.")]
		public string get_Decode64TextA(string Text64)
		{
			object P1 = null;
			PCVar(m_nHandle, DISPIDs.DISPID_DECODE64TEXTA, Text64, null, null, null, ref P1);
			return P1 == null ? "" : (P1.ToString());
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Encodes (ANSI) and compress the giving string, to base64 format.")]
		public string get_Encode64TextA(string Text)
		{
			object P1 = null;
			PCVar(m_nHandle, DISPIDs.DISPID_ENCODE64TEXTA, Text, null, null, null, ref P1);
			return P1 == null ? "" : (P1.ToString());
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Decodes ( and decompress ) the giving string, from base64 format to UNICODE string.")]
		public string get_Decode64TextW(string Text64)
		{
			object P1 = null;
			PCVar(m_nHandle, DISPIDs.DISPID_DECODE64TEXTW, Text64, null, null, null, ref P1);
			return P1 == null ? "" : (P1.ToString());
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Encodes (UNICODE) and compress the giving string, to base64 format.")]
		public string get_Encode64TextW(string Text)
		{
			object P1 = null;
			PCVar(m_nHandle, DISPIDs.DISPID_ENCODE64TEXTW, Text, null, null, null, ref P1);
			return P1 == null ? "" : (P1.ToString());
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Sets or gets a value that defines a setting for preview mode.")]
		public object get_PreviewSettings(PreviewFieldsEnum Field)
		{
			object P1 = null;
			// A single dispatch id covers every preview field; the field goes in PGVar's integer
			// argument, as in get_Settings.
			PGVar(m_nHandle, DISPIDs.DISPID_PREVIEWSETTINGS, (int)Field, ref P1);
			return P1;
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Sets or gets a value that defines a setting for preview mode.")]
		public void set_PreviewSettings(PreviewFieldsEnum Field, object pVal)
		{
			PSVar(m_nHandle, DISPIDs.DISPID_PREVIEWSETTINGS, (int)Field, pVal);
		}

		[System.ComponentModel.DefaultValue(100)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the limit of pages the control can load before a message box to continue shows up.")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual int UILimitPagesCount
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_UILIMITPAGESCOUNT, 0, ref P1);
				// A null result gives 100, the same as the declared DefaultValue.
				return P1 == null ? 100 : (int)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_UILIMITPAGESCOUNT, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue("The number of pages being loaded is: <%count%>. Do you want to continue?")]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Specifies the continue message to show up, when the limit of pages has been reached.")]
		[System.ComponentModel.DesignerSerializationVisibility(
		System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public virtual string UILimitPagesCountMessage
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_UILIMITPAGESCOUNTMESSAGE, 0, ref P1);
				// A null result gives an empty string, not the default message in DefaultValue.
				return P1 == null ? "" : (P1.ToString());
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_UILIMITPAGESCOUNTMESSAGE, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(PreviewStateEnum.exPreviewStateNormal)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Returns or sets the visual state of preview mainframe at runtime.")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public PreviewStateEnum PreviewState
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_PREVIEWSTATE, 0, ref P1);
				// The unbox needs an exact Int32; the enum value isn't range-checked.
				return (PreviewStateEnum)(int)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_PREVIEWSTATE, 0, value);
			}
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Formats the A,B,C values based on the giving expression and returns the result.")]
		public virtual object FormatABC(string Expression, object A, object B, object C)
		{
			object P1 = null;
			// The only call here that fills all four PCVar arguments; the native result is
			// returned untouched.
			PCVar(m_nHandle, DISPIDs.DISPID_FORMATABC, Expression, A, B, C, ref P1);
			return P1;
		}

		[System.ComponentModel.DefaultValue(16)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Indicates the size to show the icons")]
		public int ImageSize
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_IMAGESIZE, 0, ref P1);
				// The unbox needs an exact Int32; a null result throws.
				return (System.Int32)P1;
			}
			set
			{
				PSVar(m_nHandle, DISPIDs.DISPID_IMAGESIZE, 0, value);
			}
		}

		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Times New Roman, 17world")]
		[System.ComponentModel.DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Retrieves or sets the toolbar's font.")]
		public virtual System.Drawing.Font ToolBarFont
		{
			get
			{
				object P1 = null;
				PGVar(m_nHandle, DISPIDs.DISPID_TOOLBARFONT, 0, ref P1);
				return System.Drawing.Font.FromHfont(new System.IntPtr((System.Int32)P1));
			}
			set
			{
				// Same handle handling as Font, with its own field, so the two fonts are deleted
				// independently.
				System.IntPtr hFont = m_hToolBarFont;
				m_hToolBarFont = value.ToHfont();
				PSVar(m_nHandle, DISPIDs.DISPID_TOOLBARFONT, 0, (int)m_hToolBarFont);
				DeleteFont(hFont);
			}
		}

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Attaches a script to the current object, including the events, from a string, file, a safe array of bytes.")]
		[System.ComponentModel.Browsable(false)]
		public virtual void AttachTemplate(object Template)
		{
			// Passes this so the template can bind to this component; Dispose later detaches it.
			m_ObjectEventTemplate.AttachTemplate(this, Template);
		}
		#endregion


		#region Events
		public delegate void ClickEventHandler(object sender, int ID, int SelectedID);
		/// <summary>
		/// Backing field for Click; null while there are no subscribers, which onClick checks.
		/// </summary>
		private ClickEventHandler clickHandler;

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Occurs when the user clicks a button in the toolbar.")]
		public event ClickEventHandler Click
		{
			add { clickHandler += value; }
			remove { clickHandler -= value; }
		}

		/// <summary>
		/// Both the plain delegate and the ZClick event fire for one click, in that order. The args
		/// object is created only when there are ZClick subscribers.
		/// </summary>
		protected virtual void onClick(int ID, int SelectedID)
		{
			if (clickHandler != null)
				clickHandler(this, ID, SelectedID);

			if (zClickHandler != null)
				zClickHandler(this, new ZClickArgs(ID, SelectedID));
		}


		public delegate void RefreshingEventHandler(object sender);
		private RefreshingEventHandler refreshingHandler;

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Notifies your application when the pages are about to be refreshed.")]
		public event RefreshingEventHandler RefreshingEvent
		{
			add { refreshingHandler += value; }
			remove { refreshingHandler -= value; }
		}

		/// <summary>
		/// Fires RefreshingEvent, then ZRefreshingEvent with EventArgs.Empty; either can have no
		/// subscribers.
		/// </summary>
		protected virtual void onRefreshingEvent()
		{
			if (refreshingHandler != null)
				refreshingHandler(this);

			if (zRefreshingHandler != null)
				zRefreshingHandler(this, EventArgs.Empty);
		}
		public delegate void RefreshEventHandler(object sender);
		private RefreshEventHandler refreshHandler;

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Notifies your application when the pages are refreshed.")]
		public event RefreshEventHandler RefreshEvent
		{
			add { refreshHandler += value; }
			remove { refreshHandler -= value; }
		}

		/// <summary>
		/// Same pattern for the after-refresh pair: plain delegate first, then ZRefreshEvent.
		/// </summary>
		protected virtual void onRefreshEvent()
		{
			if (refreshHandler != null)
				refreshHandler(this);

			if (zRefreshHandler != null)
				zRefreshHandler(this, EventArgs.Empty);
		}

		public delegate void AnchorClickEventHandler(object sender, string AnchorID, string Options);
		private AnchorClickEventHandler anchorClickHandler;

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Occurs when an anchor element is clicked.")]
		public event AnchorClickEventHandler AnchorClick
		{
			add { anchorClickHandler += value; }
			remove { anchorClickHandler -= value; }
		}

		/// <summary>
		/// Immutable carrier for the ZClick values; both are set once in the constructor.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(true)]  
		public class ZClickArgs : EventArgs
		{
			private readonly int id;
			private readonly int selectedid;

			public ZClickArgs(int ID, int SelectedID)
			{
				id = ID;
				selectedid = SelectedID;
			}
			public int ID
			{
				get
				{
					return id;
				}
			}
			public int SelectedID
			{
				get
				{
					return selectedid;
				}
			}
		}

		public delegate void ZClickEventHandler(object sender, ZClickArgs e);
		private ZClickEventHandler zClickHandler;

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Occurs when the user clicks a button in the toolbar.")]
		public event ZClickEventHandler ZClick
		{
			add { zClickHandler += value; }
			remove { zClickHandler -= value; }
		}

		private EventHandler zRefreshingHandler;

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Notifies your application when the pages are about to be refreshed.")]
		public event EventHandler ZRefreshingEvent
		{
			add { zRefreshingHandler += value; }
			remove { zRefreshingHandler -= value; }
		}

		private EventHandler zRefreshHandler;

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Notifies your application when the pages are refreshed.")]
		public event EventHandler ZRefreshEvent
		{
			add { zRefreshHandler += value; }
			remove { zRefreshHandler -= value; }
		}

		/// <summary>
		/// Immutable carrier for the ZAnchorClick strings, built only when there are ZAnchorClick
		/// subscribers.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(true)]  
		public class ZAnchorClickArgs : EventArgs
		{
			private readonly string anchorid;
			private readonly string options;

			public ZAnchorClickArgs(string AnchorID, string Options)
			{
				anchorid = AnchorID;
				options = Options;
			}
			public string AnchorID
			{
				get
				{
					return anchorid;
				}
			}
			public string Options
			{
				get
				{
					return options;
				}
			}
		}

		public delegate void ZAnchorClickEventHandler(object sender, ZAnchorClickArgs e);
		private ZAnchorClickEventHandler zAnchorClickHandler;

		[System.ComponentModel.Category("Misc")]
		[System.ComponentModel.Description("Occurs when an anchor element is clicked.")]
		public event ZAnchorClickEventHandler ZAnchorClick
		{
			add { zAnchorClickHandler += value; }
			remove { zAnchorClickHandler -= value; }
		}

		/// <summary>
		/// Fires AnchorClick with the raw strings, then ZAnchorClick with the same values in an
		/// args object.
		/// </summary>
		protected virtual void onAnchorClick(string AnchorID, string Options)
		{
			if (anchorClickHandler != null)
				anchorClickHandler(this, AnchorID, Options);

			if (zAnchorClickHandler != null)
				zAnchorClickHandler(this, new ZAnchorClickArgs(AnchorID, Options));
		}
		#endregion
	}
}
