using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace selrebex.EXORGCHARTLib
{
	/// <summary>
	///  This class wraps the  <see cref="chartview">chartview</see> control.
	/// </summary>
	[ToolboxItem(true)] [Browsable(true)]
	public class chartview : System.Windows.Forms.Control
	{
		#region end-user methods

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The native part is not closed here. base.Dispose destroys the window, and the
			// WM_DESTROY branch in WndProc then closes the native part.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Creates a new chartview control.
		/// </summary>
		public chartview()
		{
			InitializeComponent();
			// LicenseManager.UsageMode is used because DesignMode depends on Site, which is not
			// yet set while the constructor runs. InitializeComponent runs first, so components
			// exists before the window and native part are created.
			init(System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime, true);
		}

        /// <summary>
        /// Specifies the control's runtime key.
        /// </summary>
        [DescriptionAttribute("Specifies the control's runtime key.")]
        public static object RuntimeKey
        {
            set
            {
                // This writes global slot 0 of the native library. The key applies to every
                // chartview in the process, not to one instance, and can be set before any control
                // exists. There is no getter.
                WRSVar(0, value);
            }
        }

        #region manage methods

        /// <summary>
        /// Handles graphically the chartview object.
        /// </summary>
        [DllImport(netFile, EntryPoint="CallC")]
        private static extern IntPtr CallC(int Option, IntPtr Handle, int Reserved);

        /// <summary>
        /// Returns a global property.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WRGVar")]
        private static extern void WRGVar(int ID, [MarshalAs(UnmanagedType.Struct)] ref Object Result);

        /// <summary>
        /// Sets a global property.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WRSVar")]
        private static extern void WRSVar(int ID, [MarshalAs(UnmanagedType.Struct)] Object Value);

        /// <summary>
        /// Retrieves an integer value.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCGInt")]
        private static extern int WCGInt(IntPtr Handle, DISPIDs ID);

        /// <summary>
        /// Specifies an integer value.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCSInt")]
        private static extern void WCSInt(IntPtr Handle, DISPIDs ID, int Value);
        /// <summary>
        /// Returns a string value.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCGStr")]
        private static extern void WCGStr(IntPtr Handle, DISPIDs ID, int Property, [MarshalAs(UnmanagedType.Struct)] ref Object Result);

        /// <summary>
        /// Defines a string value.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCSStr")]
        private static extern void WCSStr(IntPtr Handle, DISPIDs ID, int Property, [MarshalAs(UnmanagedType.Struct)] Object Value);

        /// <summary>
        /// Notifies the control about some action.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCC")]
        private static extern void WCC(IntPtr Handle, DISPIDs ID);

        /// <summary>
        /// Retrieves a node by specifying its position.
        /// </summary>
        [DllImport(netFile, EntryPoint = "NFP")]
        private static extern IntPtr NFP(IntPtr Handle, int X, int Y);


        /// <summary>
        /// Retrieves the node whose link caption hovers the specified position.
        /// </summary>
        [DllImport(netFile, EntryPoint = "LCFP")]
        private static extern IntPtr LCFP(IntPtr Handle, int X, int Y);


        /// <summary>
        /// Retrieves a double value.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCGDbl")]
        private static extern double WCGDbl(IntPtr Handle, DISPIDs ID);

        /// <summary>
        /// Specifies a double value.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCSDbl")]
        private static extern void WCSDbl(IntPtr Handle, DISPIDs ID, double Value);


        /// <summary>
        /// Retrieves a Variant property with two parameters.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCGVar2")]
        private static extern void WCGVar2(IntPtr Handle, DISPIDs ID, [MarshalAs(UnmanagedType.Struct)] Object Property, [MarshalAs(UnmanagedType.Struct)] ref Object Result);

        /// <summary>
        /// Sets a Variant property with two parameters.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCSVar2")]
        private static extern void WCSVar2(IntPtr Handle, DISPIDs ID, [MarshalAs(UnmanagedType.Struct)] Object Property, [MarshalAs(UnmanagedType.Struct)] Object Value);

        /// <summary>
        /// Returns an integer value.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCGInt2")]
        private static extern int WCGInt2(IntPtr Handle, DISPIDs ID, int Property);

        /// <summary>
        /// Specifies an integer value with two parameters.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCSInt2")]
        private static extern void WCSInt2(IntPtr Handle, DISPIDs ID, int Property, int Value);

        /// <summary>
        /// Returns a Variant value with three parameters.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCGVar3")]
        private static extern void WCGVar3(IntPtr Handle, DISPIDs ID, int P1, int P2, [MarshalAs(UnmanagedType.Struct)] ref	Object Result);

        /// <summary>
        /// Sets a Variant value with three parameters
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCSVar3")]
        private static extern void WCSVar3(IntPtr Handle, DISPIDs ID, int P1, int P2, [MarshalAs(UnmanagedType.Struct)] Object Value);
        /// <summary>
        /// Calls a method with six parameters
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCC6")]
        private static extern void WCC6(IntPtr Handle, DISPIDs ID, [MarshalAs(UnmanagedType.Struct)] Object P1, [MarshalAs(UnmanagedType.Struct)] Object P2, [MarshalAs(UnmanagedType.Struct)] Object P3, [MarshalAs(UnmanagedType.Struct)] Object P4, [MarshalAs(UnmanagedType.Struct)] Object P5, [MarshalAs(UnmanagedType.Struct)] Object P6);

        /// <summary>
        /// Calls a method with one parameter.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WCCVar")]
        private static extern int WCCVar(IntPtr Handle, DISPIDs ID,  [MarshalAs(UnmanagedType.Struct)] Object Param);

        /// <summary>
        /// Retrieves a callback parameter.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WEGVar")]
        private static extern void WEGVar(IntPtr Handle, int Index, [MarshalAs(UnmanagedType.Struct)] ref Object Result);

        /// <summary>
        /// Specifies a callback parameter.
        /// </summary>
        [DllImport(netFile, EntryPoint = "WESVar")]
        private static extern void WESVar(IntPtr Handle, int Index, [MarshalAs(UnmanagedType.Struct)] Object Value);


    #endregion
		
		/// <summary>
		/// Handles graphically the chartview object.
		/// </summary>
		/// <param name="Design">Specifies a value that indicates whether the control is created in the Form designer.</param>
		/// <param name="Init">Specifies whether the container's native window is created</param>
		public void init(bool Design, bool Init)
		{
			// This runs when Init is true, or when Init is false and an earlier call with Init
			// true has completed; given the first operand, the second reduces to bInit. The
			// constructor makes the only call with Init true. OnHandleCreated always passes false,
			// so it cannot build the native part before the constructor's call has ended.
			if (Init || (!Init && bInit))
			{
				// A native part left from an earlier window is closed, and every wrapper built
				// from it is dropped, before a new one is created. This way no Appearance, Nodes
				// or Root object outlives the instance it was read from.
				if (m_nHandle != IntPtr.Zero)
				{
					// reset old handle
					CallC((int)Native.Constants.OCM_CLOSE, m_nHandle, 0);

					m_pAppearance = null;
					m_pNodes = null;
					m_pRoot = null;
					m_nHandle = IntPtr.Zero;
				}
				if (m_nHandle == IntPtr.Zero)
				{
					// Reading Control.Handle here creates the window if it does not exist yet.
					// That raises OnHandleCreated, which makes a nested init(…, false) call before
					// this one finishes. bInit is still false at that moment, so the nested call
					// does nothing, and the native part is created once, by this line. Design is
					// passed as 1 or 0.
					m_nHandle = CallC((int)Native.Constants.OCM_CREATE, Handle, Design? 1 : 0);
					if (m_nHandle != IntPtr.Zero)
					{
						// The three wrappers are built from values the native part returns for its
						// own sub-objects. They are built only when creation returned a nonzero
						// handle, so if creation fails, Nodes, Root and VisualAppearance stay
						// null.
						m_pAppearance = new Appearance((IntPtr)WCGInt(m_nHandle, DISPIDs.DISPID_VAPPEARANCE));
						m_pNodes = new Nodes((IntPtr)WCGInt(m_nHandle, DISPIDs.DISPID_NODES));
						m_pRoot = new Node((IntPtr)WCGInt(m_nHandle, DISPIDs.DISPID_ROOT));
					}
				}

				// This is set only after the native part exists, so the nested call from
				// OnHandleCreated during the first creation stays a no-op. Once it is true, every
				// later handle creation, such as after the window is recreated, goes through the
				// close-and-create path above. Using |= means a later call with Init false never
				// clears it.
				bInit |= Init;
			}
		}

		/// <summary>
		/// Retrieves a value of type string, by specifying its index.
		/// </summary>
		/// <param name="Handle">The handle of the chartview that raised the event.</param>
		/// <param name="ID">A DISPID value that specifies the property we want to notify.</param>
		/// <param name="Property">A long expression that indicates an extra parameter.</param>
		/// <returns>A string.</returns>
		private string WCGStr(IntPtr Handle, DISPIDs ID, int Property)
		{
			Object result = "";
			WCGStr(Handle, ID, Property, ref result);
			// result starts as an empty string, so ToString still works if the native call leaves
			// it unchanged.
			return result.ToString();
		}

		protected override void OnHandleCreated(EventArgs e) 
		{
			base.OnHandleCreated(e);
			// By the time the handle is created, Site has been assigned, so DesignMode can be used
			// here. Passing false means this call rebuilds the native part only after the
			// constructor's init has finished.
			init(this.DesignMode, false);
		}

        // We need to resize the control
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            CallC((int)Native.Constants.OCM_RESIZE, m_nHandle, 0);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // keyData includes modifier flags, so only a plain Tab compares equal and leaves focus
            // navigation to the form. Shift+Tab, Ctrl+Tab and every other key, including arrows,
            // Enter and Escape, are reported as input keys and reach the control.
            if (keyData == Keys.Tab)
                return false;
            return true;
        }

        protected override bool IsInputChar(char charCode)
        {
            // Every character is handed to the control, so none is treated as a dialog mnemonic.
            return true;
        }
		#endregion

		/// <summary>
		/// Indicates the background color for the control (Microsoft property).
		/// </summary>
		public override Color BackColor
		{
			// Colors cross as OLE colors. ToOle turns an RGB color into 0x00BBGGRR, so Color.Red
			// (255, 0, 0) becomes 0x0000FF = 255, and white becomes 0xFFFFFF = 16777215. FromOle
			// turns the native value back into a Color on every read.
			get { return System.Drawing.ColorTranslator.FromOle(WCGInt(m_nHandle, DISPIDs.DISPID_BACKCOLOR));}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_BACKCOLOR, System.Drawing.ColorTranslator.ToOle(value));}
		}
		/// <summary>
		/// Indicates the foreground color for the control (Microsoft property).
		/// </summary>
		public override Color ForeColor
		{
			get { return System.Drawing.ColorTranslator.FromOle(WCGInt(m_nHandle, DISPIDs.DISPID_FORECOLOR));}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_FORECOLOR, System.Drawing.ColorTranslator.ToOle(value)); }
		}
		/// <summary>
		/// Retrieves or sets the control's font.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Description("Retrieves or sets the control's font.")]
		public System.Drawing.Font Font
		{
			// This Font hides Control.Font instead of overriding it. Code that holds the control
			// as a Control reads and writes the managed font, not the native one. The getter
			// builds a new Font from the native font handle on every read.
			get { return System.Drawing.Font.FromHfont((IntPtr)WCGInt(m_nHandle, DISPIDs.DISPID_FONT));}
            // Each set creates a new GDI font handle with ToHfont and passes it as a 32-bit int. A
            // null value throws before anything is sent.
            set { WCSInt(m_nHandle, DISPIDs.DISPID_FONT, (Int32)value.ToHfont()); }
		}
		/// <summary>
		/// Specifies the bitmap to display in the control.
		/// </summary>
		public override System.Drawing.Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
                // The base property keeps the managed image, so the getter returns whatever was
                // last set, whether or not it reached the native part.
                base.BackgroundImage = value;
                IntPtr lhbmp = IntPtr.Zero;
                // Only an exact System.Drawing.Bitmap is turned into a GDI bitmap, and GetHbitmap
                // creates a new handle on every set. Null and any other Image, such as a Metafile,
                // send a zero handle.
                if (value != null)
                    if (value.GetType() == typeof(System.Drawing.Bitmap)) 
                    {
                        System.Drawing.Bitmap bitmap = value as System.Drawing.Bitmap;
                        if (bitmap != null) lhbmp = bitmap.GetHbitmap();
                    }
                WCSInt(m_nHandle, DISPIDs.DISPID_BACKGROUNDIMAGE, (Int32)lhbmp);
			}
		}
		/// <summary>
		/// Retrieves or sets a value that indicates how a bitmap to be displayed in the control.
		/// </summary>
        [DefaultValue(PictureDisplayEnum.Tile), Category("Appearance"), Description("Specifies how the background image is arranged on the control"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public PictureDisplayEnum BackgroundImageLayout
		{
			// This hides Control.BackgroundImageLayout and uses PictureDisplayEnum instead of
			// ImageLayout. Code going through a Control reference reaches the base property, which
			// the native part never sees.
			get { return (PictureDisplayEnum)WCGInt(m_nHandle, DISPIDs.DISPID_PICTUREDISPLAY);}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_PICTUREDISPLAY, (int)value); }
		}
		/// <summary>
		/// Retrieves or sets the control's appearance.
		/// </summary>
		[DefaultValue(AppearanceEnum.None2), Category("Appearance"), Description("Retrieves or sets the control's appearance."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual AppearanceEnum Appearance
		{
			get {return (AppearanceEnum)WCGInt(m_nHandle, DISPIDs.DISPID_APPEARANCE);}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_APPEARANCE, (int)value); }
		}
		/// <summary>
		/// Sets or retrieves a value that indicates the border width of the control.
		/// </summary>
		[Category("Appearance"), Description("Sets or retrieves a value that indicates the border width of the control."), DefaultValue(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int BorderWidth
		{
			get {return WCGInt(m_nHandle, DISPIDs.DISPID_BORDERWIDTH);}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_BORDERWIDTH, value); }
		}
		/// <summary>
		/// Sets or retrieves a value that indicates the border height of the control.
		/// </summary>
		[Category("Appearance"), Description("Sets or retrieves a value that indicates the border height of the control."), DefaultValue(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int BorderHeight
		{
			get {return WCGInt(m_nHandle, DISPIDs.DISPID_BORDERHEIGHT);}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_BORDERHEIGHT, value); }
		}
		/// <summary>
		/// Retrieves the control's version.
		/// </summary>
		[Category("Misc"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Specifies the control's version")]
		public virtual string Version
		{
			get {return WCGStr(m_nHandle, DISPIDs.DISPID_VERSION, 0);}
		}
		/// <summary>
		/// Sets the control's image list at runtime.
		/// </summary>
		/// <param name="Handle">Specifies the handle of the ImageList to use, or a string value that contains a list of pictures to init the control's internal image list.</param>
		[Description("Sets the control's image list at runtime.")]
		public virtual void Images(Object Handle)
		{
			if (Handle!=null)
			{
				// The checks run in order: ImageList, then IntPtr, then any other value, which is
				// sent as its ToString text. A handle boxed as int is not an IntPtr, so it is sent
				// as its decimal text. A null argument changes nothing.
				if (Handle.GetType() == typeof(System.Windows.Forms.ImageList))
				{
					// Reading ImageList.Handle creates the list's handle if it does not exist yet.
					// The handle is sent as a 32-bit int.
					WCSInt(m_nHandle, DISPIDs.DISPID_IMAGES, (Int32)((System.Windows.Forms.ImageList)(Handle)).Handle);
					return;
				}
				if (Handle.GetType() == typeof(System.IntPtr))
				{
					WCSInt(m_nHandle, DISPIDs.DISPID_IMAGES, (Int32)((System.IntPtr)(Handle)));
					return;
				}
				WCSStr(m_nHandle, DISPIDs.DISPID_IMAGES, 0, Handle.ToString());
			}
			
		}
		/// <summary>
		/// Maintains performance when nodes are added to the control one at a time. This method prevents the control from painting until the EndUpdate method is called.
		/// </summary>
		[Description("Maintains performance when nodes are added to the control one at a time. This method prevents the control from painting until the EndUpdate method is called.")]
		public virtual void BeginUpdate()
		{
			WCC(m_nHandle, DISPIDs.DISPID_BEGINUPDATE);
		}
		/// <summary>
		/// Resumes painting the control after painting is suspended by the BeginUpdate method.
		/// </summary>
		[Description("Resumes painting the control after painting is suspended by the BeginUpdate method.")]
		public virtual void EndUpdate()
		{
			WCC(m_nHandle, DISPIDs.DISPID_ENDUPDATE);
		}
		/// <summary>
		/// Retrieves the control's window handle.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Description("Retrieves the control's window handle.")]
		public virtual uint hWnd
		{
			get {return (uint)WCGInt(m_nHandle, DISPIDs.DISPID_HWND);}
		}
		/// <summary>
		/// Specifies the time in ms that passes before the ToolTip appears.
		/// </summary>
		[Category("Behavior"), Description("Specifies the time in ms that passes before the ToolTip appears."), DefaultValue(500), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int ToolTipDelay
		{
			get {return WCGInt(m_nHandle, DISPIDs.DISPID_TOOLTIPDELAY);}
			set {WCSInt(m_nHandle, DISPIDs.DISPID_TOOLTIPDELAY, value);}
		}
		/// <summary>
		/// Specifies the period in ms of time the ToolTip remains visible if the mouse pointer is stationary within a control.
		/// </summary>
		[Category("Behavior"), Description("Specifies the period in ms of time the ToolTip remains visible if the mouse pointer is stationary within a control."), DefaultValue(5000), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int ToolTipPopDelay
		{
			get {return WCGInt(m_nHandle, DISPIDs.DISPID_TOOLTIPPOPDELAY);}
			set {WCSInt(m_nHandle, DISPIDs.DISPID_TOOLTIPPOPDELAY, value);}
		}
		/// <summary>
		/// Specifies a value that indicates the width of the tooltip window, in pixels.
		/// </summary>
		[Category("Behavior"), Description("Specifies a value that indicates the width of the tooltip window, in pixels."), DefaultValue(196), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int ToolTipWidth
		{
			get {return WCGInt(m_nHandle, DISPIDs.DISPID_TOOLTIPWIDTH);}
			set {WCSInt(m_nHandle, DISPIDs.DISPID_TOOLTIPWIDTH, value);}
		}

		
		/// <summary>
		/// Refreshes the control's content.
		/// </summary>
		[Description("Refreshes the control's content.")]
        public override void Refresh()
		{
			// base.Refresh invalidates and repaints the managed window first; then the native part
			// refreshes its own content.
			base.Refresh();
			WCC(m_nHandle, DISPIDs.DISPID_REFRESH);
		}
		/// <summary>
		/// Retrieves the control's nodes collection.
		/// </summary>
		[Description("Retrieves the control's nodes collection.")]
		public virtual Nodes Nodes
		{
			get { return m_pNodes; }
		}
		/// <summary>
		/// Retrieves the chart's root node.
		/// </summary>
		[Description("Retrieves the chart's root node.")]
		public virtual Node Root
		{
			get { return m_pRoot; }
		}
		/// <summary>
		/// Specifies the default node's background color.
		/// </summary>
		[Category("Appearance"), Description("Specifies the default node's background color."), DefaultValue(16777215), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual System.Drawing.Color BackColorNode
		{
			get { return System.Drawing.ColorTranslator.FromOle(WCGInt(m_nHandle, DISPIDs.DISPID_BACKCOLORNODE));}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_BACKCOLORNODE, System.Drawing.ColorTranslator.ToOle(value)); }
		}
		/// <summary>
		/// Specifies the default node's background color.
		/// </summary>
		[Category("Appearance"), Description("Specifies the default node's background color."), DefaultValue(16777215), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int BackColorNode32
		{
			// This reads and writes the same native value as BackColorNode, as the raw OLE int
			// with no conversion; for example, 16777215 is white.
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_BACKCOLORNODE);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_BACKCOLORNODE, value);}
		}
		/// <summary>
		/// Specifies the default node's foreground color.
		/// </summary>
		[Category("Appearance"), Description("Specifies the default node's foreground color."), DefaultValue(0), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual System.Drawing.Color ForeColorNode
		{
			get { return System.Drawing.ColorTranslator.FromOle(WCGInt(m_nHandle, DISPIDs.DISPID_FORECOLORNODE));}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_FORECOLORNODE, System.Drawing.ColorTranslator.ToOle(value)); }
		}
		/// <summary>
		/// Specifies a value that indicates whether the node has borders with round corners.
		/// </summary>
		[Category("Behavior"), Description("Specifies a value that indicates whether the node has borders with round corners."), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool DrawRoundNode
		{
			// Any nonzero native value reads as true, and the setter writes 1 or 0. Every bool
			// property in this class follows the same rule.
			get { if (WCGInt(m_nHandle, DISPIDs.DISPID_DRAWROUNDNODE)==0) return false; return true;}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_DRAWROUNDNODE, value?1:0);}
		}
		/// <summary>
		/// Specifies the type of pen used to draw the node's borders.
		/// </summary>
		[Category("Appearance"), Description("Specifies the type of pen used to draw the node's borders."), DefaultValue(PenTypeEnum.exPenSolid), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual PenTypeEnum PenBorderNode
		{
			get { return (PenTypeEnum)WCGInt(m_nHandle, DISPIDs.DISPID_PENBORDERNODE);}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_PENBORDERNODE, (int)value); }
		}
		/// <summary>
		/// Specifies whether the node has shadow.
		/// </summary>
		[Category("Behavior"), Description("Specifies whether the node has shadow."), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool ShadowNode
		{
			get { if (WCGInt(m_nHandle, DISPIDs.DISPID_SHADOWNODE)==0) return false; return true;}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_SHADOWNODE, value?1:0);}
		}
		/// <summary>
		/// Retrieves or sets a value that indicates the color used to mark the selected node.
		/// </summary>
		[Category("Appearance"), Description("Retrieves or sets a value that indicates the color used to mark the selected node."), DefaultValue(255), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual System.Drawing.Color SelColor
		{
			get { return System.Drawing.ColorTranslator.FromOle(WCGInt(m_nHandle, DISPIDs.DISPID_SELCOLOR));}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_SELCOLOR, System.Drawing.ColorTranslator.ToOle(value)); }
		}
		/// <summary>
		/// Retrieves or sets a value that indicates the color used to mark the selected node.
		/// </summary>
		[Category("Appearance"), Description("Retrieves or sets a value that indicates the color used to mark the selected node."), DefaultValue(255), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int SelColor32
		{
			// This reads and writes the same native value as SelColor, as the raw OLE int; in this
			// format 255 is pure red.
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_SELCOLOR);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_SELCOLOR, value);}
		}
		/// <summary>
		/// Specifies whether the selection in the control is hidden when the control loses the focus.
		/// </summary>
		[Category("Behavior"), Description("Specifies whether the selection in the control is hidden when the control loses the focus."), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool HideSelection
		{
			get { if (WCGInt(m_nHandle, DISPIDs.DISPID_HIDESEL)==0) return false; return true;}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_HIDESEL, value?1:0);}
		}
		/// <summary>
		/// Specifies the color for links.
		/// </summary>
		[Category("Appearance"), Description("Specifies the color for links."), DefaultValue(0x8000000b), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual System.Drawing.Color LinkColor
		{
			get { return System.Drawing.ColorTranslator.FromOle(WCGInt(m_nHandle, DISPIDs.DISPID_LINKCOLOR));}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_LINKCOLOR, System.Drawing.ColorTranslator.ToOle(value)); }
		}
		/// <summary>
		/// Specifies the type of the pen used to paint the links between nodes.
		/// </summary>
		[Category("Appearance"), Description("Specifies the type of the pen used to paint the links between nodes."), DefaultValue(PenTypeEnum.exPenDot), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual PenTypeEnum PenLink
		{
			get { return (PenTypeEnum)WCGInt(m_nHandle, DISPIDs.DISPID_PENLINK);}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_PENLINK, (int)value); }
		}
		/// <summary>
		/// Retrieves or sets a value that indicates whether the width of the node's caption is fixed.
		/// </summary>
		[Category("Appearance"), Description("Retrieves or sets a value that indicates whether the width of the node's caption is fixed."), DefaultValue(-1), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int FixedWidthNode
		{
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_FIXEDWIDTHNODE);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_FIXEDWIDTHNODE, value);}
		}
		/// <summary>
		/// Retrieves or sets a value that indicates whether the height of the node's caption is fixed.
		/// </summary>
		[Category("Appearance"), Description("Retrieves or sets a value that indicates whether the height of the node's caption is fixed."), DefaultValue(-1), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int FixedHeightNode
		{
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_FIXEDHEIGHTNODE);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_FIXEDHEIGHTNODE, value);}
		}
		/// <summary>
		/// Specifies the maximum width of the nodes captions.
		/// </summary>
		[Category("Appearance"), Description("Specifies the maximum width of the nodes captions."), DefaultValue(128), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int WidthNode
		{
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_WIDTHNODE);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_WIDTHNODE, value);}
		}
		/// <summary>
		/// Gets the node from point.
		/// </summary>
		/// <param name="X">A long expression that indicates the X coordinate in pixels.</param>
		/// <param name="Y">A long expression that indicates the Y coordinate in pixels.</param>
		[Description("Gets the node from point.")]
		public virtual Node get_NodeFromPoint(int X, int Y)
		{
			// A new Node wrapper is made on every call, so two lookups of the same node give
			// different objects, and they must not be compared by reference. A zero pointer from
			// the native side gives null.
			IntPtr i = NFP(m_nHandle, X, Y);
			if (i != IntPtr.Zero) return new Node(i);
			return null;
		}
		/// <summary>
		/// Specifies the selected node.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Specifies the selected node.")]
		public virtual Node SelectNode
		{
			// As with get_NodeFromPoint, each read wraps the pointer in a new Node, and zero reads
			// as null.
			get { IntPtr i=(IntPtr)WCGInt(m_nHandle, DISPIDs.DISPID_SELECTNODE);	
					if (i != IntPtr.Zero) return new Node(i);
					return null;}
			// A null node is sent as 0.
			set { WCSInt(m_nHandle, DISPIDs.DISPID_SELECTNODE, value != null ? (int)value.m_nHandle : 0); }
		}
		/// <summary>
		/// Explores the organigram from the node.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Explores the organigram from the node.")]
		public virtual Node ExploreFromNode
		{
			get { IntPtr i=(IntPtr)WCGInt(m_nHandle, DISPIDs.DISPID_EXPLOREFROMNODE);	
					if (i != IntPtr.Zero) return new Node(i);
					return null;}
			// A null node is sent as 0, the same as for SelectNode.
			set { WCSInt(m_nHandle, DISPIDs.DISPID_EXPLOREFROMNODE, value != null ? (int)value.m_nHandle: 0); }
		}
		/// <summary>
		/// Ensures the given node is in the visible client area.
		/// </summary>
		/// <param name="Node">An expression that indicates the node to be ensured.</param>
		[Description("Ensures the given node is in the visible client area.")]
		public virtual void EnsureVisibleNode(Node Node)
		{
			// A null node is ignored and nothing is sent.
			if (Node!=null)
				WCSInt(m_nHandle, DISPIDs.DISPID_ENSUREVISIBLENODE, (int)Node.m_nHandle);
		}
		/// <summary>
		/// Specifies a value that indicates whether the user scrolls the control's content by clicking the client area.
		/// </summary>
		[Category("Behavior"), Description("Specifies a value that indicates whether the user scrolls the control's content by clicking the client area."), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool ScrollByClick
		{
			get { if (WCGInt(m_nHandle, DISPIDs.DISPID_SCROLLBYCLICK)==0) return false; return true;}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_SCROLLBYCLICK, value?1:0);}
		}
		/// <summary>
		/// Retrieves or sets a value that indicates whether the control ensures the selected node is visible.
		/// </summary>
		[Category("Behavior"), Description("Retrieves or sets a value that indicates whether the control ensures the selected node is visible."), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool EnsureVisibleOnSelect
		{
			get { if (WCGInt(m_nHandle, DISPIDs.DISPID_ENSUREVISIBLEONSELECT)==0) return false; return true;}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_ENSUREVISIBLEONSELECT, value?1:0);}
		}
		/// <summary>
		/// Specifies a value that indicates whether the control scrolls the control's content when ensuring that a node is visible.
		/// </summary>
		[Category("Behavior"), Description("Specifies a value that indicates whether the control scrolls the control's content when ensuring that a node is visible."), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool ScrollOnEnsure
		{
			get { if (WCGInt(m_nHandle, DISPIDs.DISPID_SCROLLONENSURE)==0) return false; return true;}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_SCROLLONENSURE, value?1:0);}
		}	
		/// <summary>
		/// Specifies whether the user can select nothing if he clicks out of any node.
		/// </summary>
		[Category("Behavior"), Description("Specifies whether the user can select nothing if he clicks out of any node."), DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool AllowSelectNothing
		{
			get { if (WCGInt(m_nHandle, DISPIDs.DISPID_ALLOWSELECTNOTHING)==0) return false; return true;}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_ALLOWSELECTNOTHING, value?1:0);}
		}
		/// <summary>
		/// Specifies whether the control accepts drag-and-drop files.
		/// </summary>
		[Category("Behavior"), Description("Specifies whether the control accepts drag-and-drop files."), DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool AcceptFiles
		{
			get { if (WCGInt(m_nHandle, DISPIDs.DISPID_ACCEPTFILES)==0) return false; return true;}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_ACCEPTFILES, value?1:0);}
		}
		/// <summary>
		/// Gets or sets a value indicating how large the chart will appear on horizontal axis.
		/// </summary>
		[Category("Behavior"), Description("Gets or sets a value indicating how large the chart will appear on horizontal axis."), DefaultValue(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual double ZoomWidth
		{
			get { return WCGDbl(m_nHandle, DISPIDs.DISPID_ZOOMWIDTH);}
			set { WCSDbl(m_nHandle, DISPIDs.DISPID_ZOOMWIDTH, value);}
		}
		/// <summary>
		/// Gets or sets a value indicating how large the chart will appear on vertical axis.
		/// </summary>
		[Category("Behavior"), Description("Gets or sets a value indicating how large the chart will appear on vertical axis."), DefaultValue(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual double ZoomHeight
		{
			get { return WCGDbl(m_nHandle, DISPIDs.DISPID_ZOOMHEIGHT);}
			set { WCSDbl(m_nHandle, DISPIDs.DISPID_ZOOMHEIGHT, value);}
		}
		/// <summary>
		/// Specifies a value that indicates whether the ZoomWidth property is updated when the control is resized.
		/// </summary>
		[Category("Behavior"), Description("Specifies a value that indicates whether the ZoomWidth property is updated when the control is resized."), DefaultValue(ZoomModeEnum.exDefaultSize), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual ZoomModeEnum ZoomWidthMode
		{
			get { return (ZoomModeEnum)WCGInt(m_nHandle, DISPIDs.DISPID_ZOOMWIDTHMODE);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_ZOOMWIDTHMODE, (int)value);}
		}
		/// <summary>
		/// Specifies a value that indicates whether the ZoomHeight property is updated when the control is resized.
		/// </summary>
		[Category("Behavior"), Description("Specifies a value that indicates whether the ZoomHeight property is updated when the control is resized."), DefaultValue(ZoomModeEnum.exDefaultSize), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual ZoomModeEnum ZoomHeightMode
		{
			get { return (ZoomModeEnum)WCGInt(m_nHandle, DISPIDs.DISPID_ZOOMHEIGHTMODE);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_ZOOMHEIGHTMODE, (int)value);}
		}
		/// <summary>
		/// Retrieves or sets a value that indicates whether the assistant nodes are shown.
		/// </summary>
		[Category("Behavior"), Description("Retrieves or sets a value that indicates whether the assistant nodes are shown."), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool ShowAssistants
		{
			get { if (WCGInt(m_nHandle, DISPIDs.DISPID_SHOWASSISTANTS)==0) return false; return true;}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_SHOWASSISTANTS, value?1:0);}
		}
		/// <summary>
		/// Expands or collapses a node when the user dbl clicks the node.
		/// </summary>
		[Category("Behavior"), Description("Expands or collapses a node when the user dbl clicks the node."), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool ExpandOnDblClk
		{
			get { if (WCGInt(m_nHandle, DISPIDs.DISPID_EXPANDONDBLCLK)==0) return false; return true;}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_EXPANDONDBLCLK, value?1:0);}
		}
		/// <summary>
		/// Specifies whether a parent node displays +/- buttons if it contains child nodes.
		/// </summary>
		[Category("Behavior"), Description("Specifies whether a parent node displays +/- buttons if it contains child nodes."), DefaultValue(ExpandButtonEnum.exPlus), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual ExpandButtonEnum HasButtons
		{
			get { return (ExpandButtonEnum)WCGInt(m_nHandle, DISPIDs.DISPID_HASBUTTONS);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_HASBUTTONS, (int)value);}
		}
		/// <summary>
		/// Specifies the index of icons for +/- signs when the HasButtons property is exCustom.
		/// </summary>
		/// <param name="pVal">A long expression that indicates the icon's index.</param>
		[Description("Specifies the index of icons for +/- signs when the HasButtons property is exCustom.")]
		public virtual int get_HasButtonsCustom(bool Expanded)
		{
			// Expanded selects the icon slot as property index 1 or 0; the setter below uses the
			// same mapping.
			return WCGInt2(m_nHandle, DISPIDs.DISPID_HASBUTTONSCUSTOM, Expanded? 1 : 0);
		}

		/// <summary>
		/// Specifies the index of icons for +/- signs when the HasButtons property is exCustom
		/// </summary>
		/// <param name="pVal">A long expression that indicates the icon's index.</param>
		[Description("Specifies the index of icons for +/- signs when the HasButtons property is exCustom")]
		public virtual void set_HasButtonsCustom(bool Expanded, int pVal)
		{
			WCSInt2(m_nHandle, DISPIDs.DISPID_HASBUTTONSCUSTOM, Expanded? 1 : 0, pVal);
		}

		/// <summary>
		/// Specifies the alignment of the +/- buttons.
		/// </summary>
		[Category("Appearance"), Description("Specifies the alignment of the +/- buttons."), DefaultValue(PictureDisplayEnum.UpperLeft), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual PictureDisplayEnum ButtonsAlign
		{
			get { return (PictureDisplayEnum)WCGInt(m_nHandle, DISPIDs.DISPID_BUTTONSALIGN);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_BUTTONSALIGN, (int)value);}
		}
		/// <summary>
		/// Specifies the width of the links between nodes.
		/// </summary>
		[Category("Appearance"), Description("Specifies the width of the links between nodes."), DefaultValue(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int PenWidthLink
		{
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_PENWIDTHLINK);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_PENWIDTHLINK, value);}
		}
		/// <summary>
		/// Copies the control's content to the clipboard in EMF format.
		/// </summary>
		[Description("Copies the control's content to the clipboard in EMF format.")]
		public virtual void Copy()
		{
			WCC(m_nHandle, DISPIDs.DISPID_COPY);
		}
		/// <summary>
		/// Specifies the type of the pen used to paint the links between assistant nodes.
		/// </summary>
		[Category("Appearance"), Description("Specifies the type of the pen used to paint the links between assistant nodes."), DefaultValue(PenTypeEnum.exPenDot), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual PenTypeEnum PenLinkAssistant
		{
			get { return (PenTypeEnum)WCGInt(m_nHandle, DISPIDs.DISPID_PENLINKASS);}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_PENLINKASS, (int)value); }
		}
		/// <summary>
		/// Specifies the width of the links between assistant nodes.
		/// </summary>
		[Category("Appearance"), Description("Specifies the width of the links between assistant nodes."), DefaultValue(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int PenWidthLinkAssistant
		{
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_PENWIDTHLINKASS);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_PENWIDTHLINKASS, value);}
		}
		/// <summary>
		/// Specifies the color for assistant links.
		/// </summary>
		[Category("Appearance"), Description("Specifies the color for assistant links."), DefaultValue(0x8000000b), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual System.Drawing.Color LinkAssistantColor
		{
			get { return System.Drawing.ColorTranslator.FromOle(WCGInt(m_nHandle, DISPIDs.DISPID_LINKASSCOLOR));}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_LINKASSCOLOR, System.Drawing.ColorTranslator.ToOle(value)); }
		}
		/// <summary>
		/// Specifies the horizontal distance, in pixels between two siblings node.
		/// </summary>
		[Category("Appearance"), Description("Specifies the horizontal distance, in pixels between two siblings node."), DefaultValue(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int IndentSiblingX
		{
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_INDENTSIBLINGX);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_INDENTSIBLINGX, value);}
		}
		/// <summary>
		/// Specifies the vertical distance, in pixels between two siblings node.
		/// </summary>
		[Category("Appearance"), Description("Specifies the vertical distance, in pixels between two siblings node."), DefaultValue(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int IndentSiblingY
		{
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_INDENTSIBLINGY);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_INDENTSIBLINGY, value);}
		}
		/// <summary>
		/// Retrieves or sets the amount, in pixels, that child nodes are indented relative to their parent nodes.
		/// </summary>
		[Category("Appearance"), Description("Retrieves or sets the amount, in pixels, that child nodes are indented relative to their parent nodes."), DefaultValue(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int IndentChild
		{
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_INDENTCHILD);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_INDENTCHILD, value);}
		}
		/// <summary>
		/// Specifies whether the round links are shown between parent and child nodes.
		/// </summary>
		[Category("Appearance"), Description("Specifies whether the round links are shown between parent and child nodes."), DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool ShowRoundLink
		{
			get { if (WCGInt(m_nHandle, DISPIDs.DISPID_SHOWROUNDLINK)==0) return false; return true;}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_SHOWROUNDLINK, value?1:0);}
		}
		/// <summary>
		/// Adds or replaces a picture in HTML captions
		/// </summary>
		/// <param name="Key">A string expression that indicates the name of the picture in the HTML caption, by using &lt;img Key /&gt;.</param>
		[Description("Adds or replaces a picture in HTML captions")]
		public virtual Object get_HTMLPicture(string Key)
		{
			Object result=null;
			WCGVar2(m_nHandle, DISPIDs.DISPID_HTMLPICTURE, Key, ref result);
			return result;
		}
		/// <summary>
		/// Adds or replaces a picture in HTML captions
		/// </summary>
		/// <param name="Key">A string expression that indicates the name of the picture in the HTML caption, by using &lt;img Key /&gt;.</param>
		[Description("Adds or replaces a picture in HTML captions.")]
		public virtual void set_HTMLPicture(string Key, Object pVal)
		{
            WCSVar2(m_nHandle, DISPIDs.DISPID_HTMLPICTURE, Key, IPDH.TRYImage(pVal));
		}
		/// <summary>
		/// Retrieves the control's appearance.
		/// </summary>
		[Browsable(false), Description("Retrieves the control's appearance.")]
		public virtual Appearance VisualAppearance
		{
			get { return m_pAppearance;}
		}

		/// <summary>
		/// Returns or sets a value that indicates the background color for parts in the control. 
		/// </summary>
		/// <param name="Part">A BackgroundPartEnum expression that specifies the part in the control.</param>
		/// <returns>A Color expression that indicates the part's background color.</returns>
		[Description("Returns or sets a value that indicates the background color for parts in the control.")]
		public virtual Color get_Background(BackgroundPartEnum Part)
		{
			// Part is sent as the property index, and the OLE value is converted to a Color.
			// get_Background32 returns the same value unconverted.
			return System.Drawing.ColorTranslator.FromOle(WCGInt2(m_nHandle, DISPIDs.DISPID_BACKGROUND, (int)Part));
		}

        /// <summary>
		/// Returns or sets a value that indicates the background color for parts in the control. 
		/// </summary>
		/// <param name="Part">A BackgroundPartEnum expression that specifies the part in the control.</param>
		/// <returns>A Color expression that indicates the part's background color.</returns>
		[Description("Returns or sets a value that indicates the background color for parts in the control.")]
		public virtual int get_Background32(BackgroundPartEnum Part)
		{
			return WCGInt2(m_nHandle, DISPIDs.DISPID_BACKGROUND, (int)Part);
		}

		/// <summary>
		/// Returns or sets a value that indicates the background color for parts in the control. 
		/// </summary>
		/// <param name="Part">A BackgroundPartEnum expression that specifies the part in the control.</param>
		[Description("Returns or sets a value that indicates the background color for parts in the control.")]
		public virtual void set_Background(BackgroundPartEnum Part, Color pVal)
		{
            WCSInt2(m_nHandle, DISPIDs.DISPID_BACKGROUND, (int)Part, System.Drawing.ColorTranslator.ToOle(pVal));
		}

        /// <summary>
		/// Returns or sets a value that indicates the background color for parts in the control. 
		/// </summary>
		/// <param name="Part">A BackgroundPartEnum expression that specifies the part in the control.</param>
		[Description("Returns or sets a value that indicates the background color for parts in the control.")]
		public virtual void set_Background32(BackgroundPartEnum Part, int pVal)
		{
			WCSInt2(m_nHandle, DISPIDs.DISPID_BACKGROUND, (int)Part, pVal);
		}
        
		/// <summary>
		/// Indicates whether the specified scroll part is visible or hidden
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to edit.</param>
		/// <param name="Part">A ScrollPartEnum expression that specifies the specified scrollbar's part.</param>
		/// <returns>A Boolean expression, if True the part is visible meaning that the part is displayed on client side, and has a positive width and height.</returns>
		[Description("Indicates whether the specified scroll part is visible or hidden")]
		public virtual bool get_ScrollPartVisible(ScrollBarEnum ScrollBar, ScrollPartEnum Part)
		{
			Object result=null;
			WCGVar3(m_nHandle, DISPIDs.DISPID_SCROLLPARTVISIBLE, (int)ScrollBar, (int)Part, ref result);
			// The result must come back as a boxed bool. Unboxing does no conversion, so null or
			// any other type throws.
			return (bool)result;
		}
		/// <summary>
		/// Indicates whether the specified scroll part is visible or hidden
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to edit.</param>
		/// <param name="Part">A ScrollPartEnum expression that specifies the specified scrollbar's part.</param>
		[Description("Indicates whether the specified scroll part is visible or hidden")]
		public virtual void set_ScrollPartVisible(ScrollBarEnum ScrollBar, ScrollPartEnum Part, bool pVal)
		{
			WCSVar3(m_nHandle, DISPIDs.DISPID_SCROLLPARTVISIBLE, (int)ScrollBar, (int)Part, pVal);
		}
		/// <summary>
		/// Indicates whether the specified scroll part is enabled or disabled.
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to edit.</param>
		/// <param name="Part">A ScrollPartEnum expression that specifies the specified scrollbar's part.</param>
		/// <returns>A Boolean expression, if True the t scroll part is enabled, else the scroll part is disabled. A part is disabled when the user cannot interact with the part. For example, the user cannot click the left arrow button if the horizontal scroll bar is scrolled at the minimum width.</returns>
		[Description("Indicates whether the specified scroll part is enabled or disabled.")]
		public virtual bool get_ScrollPartEnable(ScrollBarEnum ScrollBar, ScrollPartEnum Part)
		{
			Object result=null;
			WCGVar3(m_nHandle, DISPIDs.DISPID_SCROLLPARTENABLE, (int)ScrollBar, (int)Part, ref result);
			// The same unboxing rule as get_ScrollPartVisible applies: only a boxed bool is
			// accepted.
			return (bool)result;
		}
		/// <summary>
		/// Indicates whether the specified scroll part is enabled or disabled.
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to edit.</param>
		/// <param name="Part">A ScrollPartEnum expression that specifies the specified scrollbar's part.</param>
		[Description("Indicates whether the specified scroll part is enabled or disabled.")]
		public virtual void set_ScrollPartEnable(ScrollBarEnum ScrollBar, ScrollPartEnum Part, bool pVal)
		{
			WCSVar3(m_nHandle, DISPIDs.DISPID_SCROLLPARTENABLE, (int)ScrollBar, (int)Part, pVal);
		}
		/// <summary>
		/// Specifies the caption being displayed on the specified scroll part.
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to edit.</param>
		/// <param name="Part">A ScrollPartEnum expression that specifies the specified scrollbar's part.</param>
		/// <returns>A string expressions that specifies the caption being drawn on specified scroll part.</returns>
		[Description("Specifies the caption being displayed on the specified scroll part.")]
		public virtual string get_ScrollPartCaption(ScrollBarEnum ScrollBar, ScrollPartEnum Part)
		{
			Object result=null;
			WCGVar3(m_nHandle, DISPIDs.DISPID_SCROLLPARTCAPTION, (int)ScrollBar, (int)Part, ref result);
			// There is no null check here, unlike get_AnchorFromPoint, so a result left null
			// throws NullReferenceException.
			return result.ToString();
		}
		/// <summary>
		/// Specifies the caption being displayed on the specified scroll part.
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to edit.</param>
		/// <param name="Part">A ScrollPartEnum expression that specifies the specified scrollbar's part.</param>
		[Description("Specifies the caption being displayed on the specified scroll part.")]
		public virtual void set_ScrollPartCaption(ScrollBarEnum ScrollBar, ScrollPartEnum Part, string pVal)
		{
			WCSVar3(m_nHandle, DISPIDs.DISPID_SCROLLPARTCAPTION, (int)ScrollBar, (int)Part, pVal);
		}
		/// <summary>
		/// Specifies the tooltip being shown when the user moves the scroll box
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to edit.</param>
		/// <returns>A string expression that specifies the tooltip being shown when the user moves the scroll box.</returns>
		[Description("Specifies the tooltip being shown when the user moves the scroll box")]
		public virtual string get_ScrollToolTip(ScrollBarEnum ScrollBar)
		{
			Object result=null;
			// The second index is always 0 for this per-scrollbar setting, as it is for the font,
			// thumb size and order settings below.
			WCGVar3(m_nHandle, DISPIDs.DISPID_SCROLLTOOLTIP, (int)ScrollBar, 0, ref result);
			return result.ToString();
		}
		/// <summary>
		/// Specifies the tooltip being shown when the user moves the scroll box
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to edit.</param>
		[Description("Specifies the tooltip being shown when the user moves the scroll box")]
		public virtual void set_ScrollToolTip(ScrollBarEnum ScrollBar, string pVal)
		{
			WCSVar3(m_nHandle, DISPIDs.DISPID_SCROLLTOOLTIP, (int)ScrollBar, 0, pVal);
		}
		/// <summary>
		/// Retrieves or sets the scrollbar's font.
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to update.</param>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Retrieves or sets the scrollbar's font.")]
		public virtual System.Drawing.Font get_ScrollFont(ScrollBarEnum ScrollBar)
		{
			Object result=null;
			WCGVar3(m_nHandle, DISPIDs.DISPID_SCROLLFONT, (int)ScrollBar, 0, ref result);
			// The native value must be a boxed IntPtr font handle. A new Font is created from it
			// on every read.
			return System.Drawing.Font.FromHfont((IntPtr)result);
		}
		/// <summary>
		/// Retrieves or sets the scrollbar's font.
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to update.</param>
		[Description("Retrieves or sets the scrollbar's font.")]
		public virtual void set_ScrollFont(ScrollBarEnum ScrollBar, System.Drawing.Font pVal)
		{
			// Each set creates a new GDI font handle, which is passed as the value.
			WCSVar3(m_nHandle, DISPIDs.DISPID_SCROLLFONT, (int)ScrollBar, 0, pVal.ToHfont());
		}
		/// <summary>
		/// Specifies the width of the button in the horizontal scrollbar.
		/// </summary>
		[Category("Behavior"), Description("Specifies the width of the button in the horizontal scrollbar."), DefaultValue(-1), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int ScrollButtonWidth
		{
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_SCROLLBUTTONWIDTH);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_SCROLLBUTTONWIDTH, value);}
		}
		/// <summary>
		/// Specifies the height of the button in the vertical scrollbar.
		/// </summary>
		[Category("Behavior"), Description("Specifies the height of the button in the vertical scrollbar."), DefaultValue(-1), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int ScrollButtonHeight
		{
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_SCROLLBUTTONHEIGHT);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_SCROLLBUTTONHEIGHT, value);}
		}
		/// <summary>
		/// Specifies the width of the vertical scrollbar.
		/// </summary>
		[Category("Behavior"), Description("Specifies the width of the vertical scrollbar."), DefaultValue(-1), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int ScrollWidth
		{
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_SCROLLWIDTH);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_SCROLLWIDTH, value);}
		}
		/// <summary>
		/// Specifies the height of the horizontal scrollbar.
		/// </summary>
		[Category("Behavior"), Description("Specifies the height of the horizontal scrollbar."), DefaultValue(-1), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int ScrollHeight
		{
			get { return WCGInt(m_nHandle, DISPIDs.DISPID_SCROLLHEIGHT);}
			set { WCSInt(m_nHandle, DISPIDs.DISPID_SCROLLHEIGHT, value);}
		}
		/// <summary>
		/// Specifies the size of the thumb in the scrollbar.
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to update.</param>
		[Description("Specifies the size of the thumb in the scrollbar.")]
		public virtual int get_ScrollThumbSize(ScrollBarEnum ScrollBar)
		{
			Object result=null;
			WCGVar3(m_nHandle, DISPIDs.DISPID_SCROLLTHUMBSIZE, (int)ScrollBar, 0, ref result);
			// The result must be a boxed Int32. A boxed value of another numeric type throws
			// InvalidCastException when unboxed.
			return (int)result;
		}
		/// <summary>
		/// Specifies the size of the thumb in the scrollbar.
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to update.</param>
		[Description("Specifies the size of the thumb in the scrollbar.")]
		public virtual void set_ScrollThumbSize(ScrollBarEnum ScrollBar, int pVal)
		{
			WCSVar3(m_nHandle, DISPIDs.DISPID_SCROLLTHUMBSIZE, (int)ScrollBar, 0, pVal);
		}
		/// <summary>
		/// Specifies the order of the buttons in the scroll bar.
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to update.</param>
		[Description("Specifies the order of the buttons in the scroll bar.")]
		public virtual string get_ScrollOrderParts(ScrollBarEnum ScrollBar)
		{
			Object result=null;
			WCGVar3(m_nHandle, DISPIDs.DISPID_SCROLLORDERPARTS, (int)ScrollBar, 0, ref result);
			return result.ToString();
		}
		/// <summary>
		/// Specifies the order of the buttons in the scroll bar.
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to update.</param>
		[Description("Specifies the order of the buttons in the scroll bar.")]
		public virtual void set_ScrollOrderParts(ScrollBarEnum ScrollBar, string pVal)
		{
			WCSVar3(m_nHandle, DISPIDs.DISPID_SCROLLORDERPARTS, (int)ScrollBar, 0, pVal);
		}
		/// <summary>
		/// Specifies the alignment of the caption in the part of the scroll bar.
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to update.</param>
		/// <param name="Part">A ScrollPartEnum expression that specifies the specified scrollbar's part.</param>
		[Description("Specifies the alignment of the caption in the part of the scroll bar.")]
		public virtual AlignmentEnum get_ScrollPartCaptionAlignment(ScrollBarEnum ScrollBar, ScrollPartEnum Part)
		{
			Object result=null;
			WCGVar3(m_nHandle, DISPIDs.DISPID_SCROLLPARTCAPTIONALIGN, (int)ScrollBar, (int)Part, ref result);
			// The result is read as a boxed int and then cast to the enum, so the native side only
			// has to return an integer. No range check is made.
			return (AlignmentEnum)(int)result;
		}
		/// <summary>
		/// Specifies the alignment of the caption in the part of the scroll bar.
		/// </summary>
		/// <param name="ScrollBar">A ScrollBarEnum expression that specifies the scrollbar to update.</param>
		/// <param name="Part">A ScrollPartEnum expression that specifies the specified scrollbar's part.</param>
		[Description("Specifies the alignment of the caption in the part of the scroll bar.")]
		public virtual void set_ScrollPartCaptionAlignment(ScrollBarEnum ScrollBar, ScrollPartEnum Part, AlignmentEnum pVal)
		{
			WCSVar3(m_nHandle, DISPIDs.DISPID_SCROLLPARTCAPTIONALIGN, (int)ScrollBar, (int)Part, (int)pVal);
		}
		/// <summary>
		/// Retrieves or sets the tooltip's font.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Retrieves or sets the tooltip's font."), Category("Appearance")]
		public virtual System.Drawing.Font ToolTipFont
		{
			get { return System.Drawing.Font.FromHfont((IntPtr)WCGInt(m_nHandle, DISPIDs.DISPID_TOOLTIPFONT));}
            set { WCSInt(m_nHandle, DISPIDs.DISPID_TOOLTIPFONT, (Int32)value.ToHfont()); }
		}
		/// <summary>
		/// Specifies the visual effect for anchor elements in HTML captions.
		/// </summary>
		/// <param name="New">A boolean expression, if True the visual effect applies for Anchor elements that weren't visited.</param>
		/// <returns>A string expression that indicates the visual effect for anchor elements that weren't visited. If the New parameter is False, it indicates the visual effect for visited Anchor elements.</returns>
		[Description("Specifies the visual effect for anchor elements in HTML captions.")]
		public virtual string get_FormatAnchor(bool New)
		{
			// New becomes property index 1 or 0.
			return WCGStr(m_nHandle, DISPIDs.DISPID_FORMATANCHOR, New? 1 : 0);
		}
		/// <summary>
		/// Specifies the visual effect for anchor elements in HTML captions.
		/// </summary>
		/// <param name="New">A boolean expression, if True the visual effect applies for Anchor elements that weren't visited.</param>
		[Description("Specifies the visual effect for anchor elements in HTML captions.")]
		public virtual void set_FormatAnchor(bool New, string pVal)
		{
			WCSStr(m_nHandle, DISPIDs.DISPID_FORMATANCHOR, New? 1 : 0, pVal);
		}	
		/// <summary>
		/// Retrieves the identifier of the anchor from point
		/// </summary>
		/// <param name="X">A long expression that indicates the X coordinate in pixels relative to the client area.</param>
		/// <param name="Y">A long expression that indicates the Y coordinate in pixels relative to the client area.</param>
		[Description("Retrieves the identifier of the anchor from point")]
		public virtual string get_AnchorFromPoint(int X, int Y)
		{
			Object result = null;
			WCGVar3(m_nHandle, DISPIDs.DISPID_ANCHORFROMPOINT, X, Y, ref result);
			// A missing anchor comes back as null and is turned into an empty string, so callers
			// never get null from this method.
			if (result == null) return "";
			return result.ToString();
		}
		/// <summary>
		/// Shows the specified tooltip at given position.
		/// </summary>
		/// <param name="ToolTip">A string expression that indicates the text being shown.</param>
		[Description("Shows the specified tooltip at given position.")]
        public void ShowToolTip(string ToolTip)
		{
            // Title, alignment, both positions and the sixth argument are sent as null.
            WCC6(m_nHandle, DISPIDs.DISPID_SHOWTOOLTIP, ToolTip, null, null, null, null, null);
		}
		/// <summary>
		/// Shows the specified tooltip at given position.
		/// </summary>
		/// <param name="ToolTip">A string expression that indicates the text being shown.</param>
		/// <param name="Title">A string expression that indicates the title of the tooltip.</param>
		/// <param name="Alignment">An AlignmentEnum expression that indicates the alignment of the text on horizontal axis.</param>
		/// <param name="X">A long expression that indicates X coordinate on screen relative to left edge of the screen. A null value indicates the screen center.</param>
		/// <param name="Y">A long expression that indicates Y coordinate on screen relative to the top edge of the screen. A null value indicates the screen middle.</param>
		[Description("Shows the specified tooltip at given position.")]
        public void ShowToolTip(string ToolTip, string Title, AlignmentEnum Alignment, Object X, Object Y)
		{
			// The sixth of the six native arguments is always null.
			WCC6(m_nHandle, DISPIDs.DISPID_SHOWTOOLTIP, ToolTip, Title, Alignment, X, Y, null);
		}
	#region more properties and methods

	/// <summary>
	/// Gets or sets the cursor that is displayed when the mouse pointer hovers the control.
	/// </summary>
	/// <param name="Area">A value of the ClientAreaEnum type that specifies the client area of the cursor.</param>
	/// <returns>An object that indicates the cursor. The pVal can be a string expression that indicates a service file or a cursor saved in a handle, or a Picture object that indicates the cursor.</returns>
	[Description("Gets or sets the cursor that is displayed when the mouse pointer hovers the control.")]
	public virtual Object get_Cursor(ClientAreaEnum Area)
	{
		Object result=null;
		WCGVar3(m_nHandle, DISPIDs.DISPID_CURSOR, (int)Area, 0, ref result);
		return result;
	}
	/// <summary>
	/// Gets or sets the cursor that is displayed when the mouse pointer hovers the control.
	/// </summary>
	/// <param name="Area">A value of the ClientAreaEnum type that specifies the client area of the cursor.</param>
	/// <param name="pVal">An object that indicates the cursor. The pVal can be a string expression that indicates a service file or a cursor saved in a handle, or a Picture object that indicates the cursor.</param>
	[Description("Gets or sets the cursor that is displayed when the mouse pointer hovers the control.")]
	public virtual void set_Cursor(ClientAreaEnum Area, Object pVal)
	{
		WCSVar3(m_nHandle, DISPIDs.DISPID_CURSOR, (int)Area, 0, pVal);
	}
	/// <summary>
	/// Loads an XML document from the specified location, using MSXML parser
	/// </summary>
	/// <param name="Source">An Object expression that indicates the XML file name to open or load. If this parameter is not a string expression, parameter contains the string XML data.</param>
	/// <returns>A boolean expression that indicates whether control's data has been loaded successfully.</returns>
	[Description("Loads an XML document from the specified location, using MSXML parser"), Browsable(false)]
	public virtual bool LoadXML(Object Source)
	{
		// Nodes are cleared before loading, so a load that fails returns false with the chart
		// already empty. Any nonzero result from the native call counts as success.
		this.Nodes.Clear();
		if (WCCVar(m_nHandle, DISPIDs.DISPID_LOADXML, Source) == 0)
			return false;
		return true;
	}
	/// <summary>
	/// Saves the control's content as XML document to the specified location, using the MSXML parser
	/// </summary>
	/// <param name="Source">An Object expression that indicates the XML file name to save.  If this parameter is not a valid file name, it returns the content as XML Data.</param>
	/// <returns>A boolean expression that indicates whether the control's content has been saved successfully</returns>
	[Description("Saves the control's content as XML document to the specified location, using the MSXML parser"), Browsable(false)]
	public virtual bool SaveXML(Object Source)
	{
		// Any nonzero result from the native call counts as success; zero maps to false.
		if (WCCVar(m_nHandle, DISPIDs.DISPID_SAVEXML, Source) == 0)
			return false;
		return true;
	}
	/// <summary>
	/// Exports the control's view to an EMF file.
	/// </summary>
	/// <param name="File">A string expression that specifies the name of the file to be created.</param>
	/// <returns>Returns true if the file is created.</returns>
    [Description("Exports the control's view to an EMF file.")]
    public virtual bool CopyTo(string File)
    {
        Object response = null;
        WCGVar2(m_nHandle, DISPIDs.DISPID_COPYTO, File, ref response);
        // A null response reads as false; otherwise the response must be a boxed bool.
        return (response != null) && (bool)response;
    }

    /// <summary>
    /// Exports the control's view to one dimension safe array.
    /// </summary>
    /// <returns>Returns one dimension safe array that represents the content of the control in bitmap format.</returns>
    [Description("Exports the control's view to one dimension safe array.")]
    public virtual byte[] CopyTo()
    {
        Object response = null;
        // Passing null instead of a file name asks for the image as data. Any result that is not a
        // byte array, including null, gives null.
        WCGVar2(m_nHandle, DISPIDs.DISPID_COPYTO, null, ref response);
        return response as byte[];
    }

	/// <summary>
	/// Retrieves the width in pixels of the entire chart.
	/// </summary>
	[Category("Behavior"), Description("Retrieves the width in pixels of the entire chart."), DefaultValue(0), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public virtual int ChartWidth
	{
		get { return WCGInt(m_nHandle, DISPIDs.DISPID_CHARTWIDTH);}
	}
	/// <summary>
	/// Retrieves the height in pixels of the entire chart.
	/// </summary>
	[Category("Behavior"), Description("Retrieves the height in pixels of the entire chart."), DefaultValue(0), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public virtual int ChartHeight
	{
		get { return WCGInt(m_nHandle, DISPIDs.DISPID_CHARTHEIGHT);}
	}
	/// <summary>
	/// Specifies the vertical/horizontal scroll position
	/// </summary>
	/// <param name="Vertical">A value of True indicates the vertical scrollbar, else the horizontal scrollbar</param>
	[Description("Specifies the vertical/horizontal scroll position")]
	public virtual int get_ScrollPos(bool Vertical)
	{
		Object result=null;
		// Vertical becomes property index 1 or 0. The result must be a boxed Int32.
		WCGVar2(m_nHandle, DISPIDs.DISPID_SCROLLPOS, Vertical? 1 : 0, ref result);
		return (int)result;
	}
	/// <summary>
	/// Specifies the vertical/horizontal scroll position
	/// </summary>
	/// <param name="Vertical">A value of True indicates the vertical scrollbar, else the horizontal scrollbar</param>
	/// <param name="pVal">A long expression that indicates the scroll position.</param>
	[Description("Specifies the vertical/horizontal scroll position")]
	public virtual void set_ScrollPos(bool Vertical, int pVal)
	{
		// Vertical maps to 1 or 0 exactly as in the getter.
		WCSVar2(m_nHandle, DISPIDs.DISPID_SCROLLPOS, Vertical? 1 : 0, pVal);
	}
	/// <summary>
	/// Scrolls the chart as the cursor indicates, so if the cursor is on the top the chart gets scrolled up, and so on.
	/// </summary>
	/// <param name="X">A long expression that indicates the X coordinate in pixel, relative to the client area. A value of -1 indicates the current mouse position on horizontal scale.</param>
	/// <param name="Y">A long expression that indicates the Y coordinate in pixel, relative to the client area. A value of -1 indicates the current mouse position on vertical scale.</param>
	[Description("Scrolls the chart as the cursor indicates, so if the cursor is on the top the chart gets scrolled up, and so on.")]
	public virtual void ScrollOnCursor(int X, int Y)
	{
		// X and Y travel as the two index arguments, and the value is null.
		WCSVar3(m_nHandle, DISPIDs.DISPID_SCROLLONCURSOR, X, Y, null);
	}
	/// <summary>
	/// Scrolls the chart as the cursor indicates, so if the cursor is on the top the chart gets scrolled up, and so on.
	/// </summary>
	[Description("Scrolls the chart as the cursor indicates, so if the cursor is on the top the chart gets scrolled up, and so on.")]
	public virtual void ScrollOnCursor()
	{
		// This is the same as ScrollOnCursor(-1, -1).
		WCSVar3(m_nHandle, DISPIDs.DISPID_SCROLLONCURSOR, -1, -1, null);
	}
	/// <summary>
	/// Specifies the width of the nodes' pictures.
	/// </summary>
	[Description("Specifies the width of the nodes' pictures."), DefaultValue(-1)]
	public virtual int PictureWidthNode
	{
		get { return WCGInt(m_nHandle, DISPIDs.DISPID_PICTUREWIDTHNODE);}
		set { WCSInt(m_nHandle, DISPIDs.DISPID_PICTUREWIDTHNODE, value);}
	}
	/// <summary>
	/// Specifies the height of the nodes' pictures.
	/// </summary>
	[Description("Specifies the height of the nodes' pictures."), DefaultValue(-1)]
	public virtual int PictureHeightNode
	{
		get { return WCGInt(m_nHandle, DISPIDs.DISPID_PICTUREHEIGHTNODE);}
		set { WCSInt(m_nHandle, DISPIDs.DISPID_PICTUREHEIGHTNODE, value);}
	}
	/// <summary>
	/// Specifies whether the links show the direction.
	/// </summary>
	[Description("Specifies whether the links show the direction."), DefaultValue(false)]
	public virtual bool ShowLinksDir
	{
		get { if (WCGInt(m_nHandle, DISPIDs.DISPID_SHOWLINKSDIR)==0) return false; return true;}
		set { WCSInt(m_nHandle, DISPIDs.DISPID_SHOWLINKSDIR, value?1:0);}
	}
	/// <summary>
	/// Specifies whether smoothing (antialiasing) is applied to lines or curves in the control.
	/// </summary>
	[Description("Specifies whether smoothing (antialiasing) is applied to lines or curves in the control."), DefaultValue(false)]
	public virtual bool AntiAliasing
	{
		get { if (WCGInt(m_nHandle, DISPIDs.DISPID_ANTIALIASING)==0) return false; return true;}
		set { WCSInt(m_nHandle, DISPIDs.DISPID_ANTIALIASING, value?1:0);}
	}
	/// <summary>
	/// Specifies the type of the pen used to show the 'LinkTo' links.
	/// </summary>
	[Category("Appearance"), Description("Specifies the type of the pen used to show the 'LinkTo' links."), DefaultValue(PenTypeEnum.exPenDot), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public virtual PenTypeEnum PenLinkTo
	{
		get { return (PenTypeEnum)WCGInt(m_nHandle, DISPIDs.DISPID_PENLINKTO);}
        set { WCSInt(m_nHandle, DISPIDs.DISPID_PENLINKTO, (int)value); }
	}
	/// <summary>
	/// Specifies the width to show the 'LinkTo' links.
	/// </summary>
	[Category("Appearance"), Description("Specifies the width to show the 'LinkTo' links."), DefaultValue(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public virtual int PenWidthLinkTo
	{
		get { return WCGInt(m_nHandle, DISPIDs.DISPID_PENWIDTHLINKTO);}
		set { WCSInt(m_nHandle, DISPIDs.DISPID_PENWIDTHLINKTO, value);}
	}
	/// <summary>
	/// Specifies the color for 'LinkTo' links.
	/// </summary>
	[Category("Appearance"), Description("Specifies the color for 'LinkTo' links."), DefaultValue(0x8000000b), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public virtual System.Drawing.Color LinkToColor
	{
		get { return System.Drawing.ColorTranslator.FromOle(WCGInt(m_nHandle, DISPIDs.DISPID_LINKTOCOLOR));}
        set { WCSInt(m_nHandle, DISPIDs.DISPID_LINKTOCOLOR, System.Drawing.ColorTranslator.ToOle(value)); }
	}
	/// <summary>
	/// Specifies the default ratio aspect for the node's picture.
	/// </summary>
	[DefaultValue(AspectRatioEnum.exAspectRatioNone), Description("Specifies the default ratio aspect for the node's picture.")]
	public virtual AspectRatioEnum PictureAspectRatioNode
	{
		get { return (AspectRatioEnum)WCGInt(m_nHandle, DISPIDs.DISPID_PICTUREASPECTRATIONODE);}
		set { WCSInt(m_nHandle, DISPIDs.DISPID_PICTUREASPECTRATIONODE, (int)value);}
	}
	/// <summary>
	/// Specifies the way the chart displays the diagram.
	/// </summary>
	[DefaultValue(ChartLayoutEnum.exLayoutTTB), Description("Specifies the way the chart displays the diagram.")]
	public virtual ChartLayoutEnum Layout
	{
		get { return (ChartLayoutEnum)WCGInt(m_nHandle, DISPIDs.DISPID_LAYOUT);}
		set { WCSInt(m_nHandle, DISPIDs.DISPID_LAYOUT, (int)value);}
	}
	/// <summary>
	/// Gets the node whose caption on the link hovers the specified point.
	/// </summary>
	/// <param name="X">A long expression that indicates the X coordinate in pixels.</param>
	/// <param name="Y">A long expression that indicates the Y coordinate in pixels.</param>
	[Description("Gets the node whose caption on the link hovers the specified point.")]
	public virtual Node get_LinkCaptionFromPoint(int X, int Y)
	{
		IntPtr i = LCFP(m_nHandle, X, Y);
		if (i != IntPtr.Zero) return new Node(i);
		return null;
	}
	#endregion


		internal int GetParamI(IntPtr nHandle, int Index)
		{
			// p starts as a boxed 0, so if the native side writes nothing the result is 0.
			// Otherwise the value must be a boxed Int32.
			Object p=0;
			WEGVar(nHandle, Index, ref p);
			return (int)p;
		}
		/// <summary>
		/// This is shorthand for index 0.
		/// </summary>
		internal int GetParamI(IntPtr nHandle)
		{
			Object p=0;
			WEGVar(nHandle, 0, ref p);
			return (int)p;
		}
		internal Object GetParam(IntPtr nHandle, int Index)
		{
			// p starts as a boxed int 0, so an untouched slot reads as 0. Callers that cast the
			// result to Int16 need the native side to supply a 16-bit value.
			Object p=0;
			WEGVar(nHandle, Index, ref p);
			return p;
		}
		internal void SetParam(IntPtr nHandle, int Index, object pVal)
		{
			// Values written here are what the native part reads back once the event handler
			// returns.
			WESVar(nHandle, Index, pVal);
		}

	  #region events members

	  /// <summary>
	  /// KeyDown, KeyUp, KeyPress and Click reuse Control's event names with other delegate types,
	  /// so they hide the base events. A handler attached through a Control reference lands on the
	  /// base event, which this dispatcher does not raise.
	  /// </summary>
	  public delegate void KeyDownEventHandler(object sender, ref Int16 KeyCode, Int16 Shift);
	  [Description("Occurs when the user presses a key while an object has the focus.")]
	  public event KeyDownEventHandler KeyDown;
	  public delegate void KeyUpEventHandler(object sender, ref Int16 KeyCode, Int16 Shift);
	  [Description("Occurs when the user releases a key while an object has the focus.")]
	  public event KeyUpEventHandler KeyUp;
	  public delegate void KeyPressEventHandler(object sender, ref Int16 KeyAscii);
	  [Description("Occurs when the user presses and releases an ANSI key.")]
	  public event KeyPressEventHandler KeyPress;
	  public delegate void ClickEventHandler(object sender);
	  [Description("Occurs when the user presses and then releases the left mouse button over the control.")]
	  public event ClickEventHandler Click;
	  public delegate void DblClickEventHandler(object sender, Int16 Shift, Int32 X, Int32 Y);
	  [Description("Occurs when the user dblclk the left mouse button over an object.")]
	  public event DblClickEventHandler DblClick;
	  /// <summary>
	  /// The mouse events carry an Event suffix so they do not collide with Control's MouseDown,
	  /// MouseMove and MouseUp.
	  /// </summary>
	  public delegate void MouseDownEventHandler(object sender, Int16 Button, Int16 Shift, Int32 X, Int32 Y);
	  [Description("Occurs when the user presses a mouse button.")]
	  public event MouseDownEventHandler MouseDownEvent;
	  public delegate void MouseMoveEventHandler(object sender, Int16 Button, Int16 Shift, Int32 X, Int32 Y);
	  [Description("Occurs when the user moves the mouse.")]
	  public event MouseMoveEventHandler MouseMoveEvent;
	  public delegate void MouseUpEventHandler(object sender, Int16 Button, Int16 Shift, Int32 X, Int32 Y);
	  [Description("Occurs when the user releases a mouse button.")]
	  public event MouseUpEventHandler MouseUpEvent;
	  public delegate void SelectEventHandler(object sender, Node OldNode, Node NewNode);
	  [Description("Occurs when the user selects a node.")]
	  public event SelectEventHandler SelectEvent;
	  /// <summary>
	  /// Visible, X and Y are passed by ref, so a handler's changes go back to the native part. CX
	  /// and CY are input only.
	  /// </summary>
	  public delegate void ToolTipEventHandler(object sender, Node OverNode, ref Boolean Visible, ref Int32 X, ref Int32 Y, Int32 CX, Int32 CY);
	  [Description("Fired when the control prepares the object's tooltip.")]
	  public event ToolTipEventHandler ToolTip;
	  public delegate void ExpandEventHandler(object sender, Node NewNode);
	  [Description("Occurs when the user expands or collapses a node.")]
	  public event ExpandEventHandler Expand;
	  public delegate void AddNewEventHandler(object sender, Int32 AddNewType);
	  [Description("Occurs when the user clicks any of the add new buttons.")]
	  public event AddNewEventHandler AddNew;
	  public delegate void DropFileEventHandler(object sender, String File, Node Node);
	  [Description("Notifies whether the user drags a file over a node.")]
	  public event DropFileEventHandler DropFile;
	  public delegate void ScrollButtonClickEventHandler(object sender, ScrollBarEnum ScrollBar, ScrollPartEnum ScrollPart);
	  [Description("Occurs when the user clicks a button in the scrollbar.")]
	  public event ScrollButtonClickEventHandler ScrollButtonClick;
	  public delegate void AnchorClickEventHandler(object sender, String AnchorID, String Options);
	  [Description("Occurs when an anchor element is clicked.")]
	  public event AnchorClickEventHandler AnchorClick;

	  #endregion

	  #region event's dispatcher helper 


		/* WndProc */
        protected override void WndProc(ref Message m)
        {
            const int WM_USER = 0x0400;

            // Events from the native part arrive as one message, WM_USER + 244, that is 0x0400 +
            // 244 = 1268 (0x4F4). WParam holds the event id from DISPIDs. LParam holds a handle
            // that GetParam, GetParamI and SetParam use to read and write the event's arguments by
            // index. These messages are consumed here and never passed to base.WndProc.
            if (m.Msg == WM_USER + 244)
            {
                // The A_ event ids share numbers with property ids; A_SELECTEVENT and
                // DISPID_BORDERHEIGHT are both 1. They cannot clash, because this switch is
                // reached only for the event message. An id not listed below is ignored.
                switch ((DISPIDs)(int)m.WParam)
                {
                    case DISPIDs.A_CLICK:
                        {
                            if (Click != null)
                                Click(this);
                            break;
                        }
                    case DISPIDs.A_DBLCLICK:
                        {
                            // Shift is unboxed as Int16, so it must arrive as a 16-bit value. X
                            // and Y come from indexes 1 and 2 as 32-bit ints.
                            if (DblClick != null)
                                DblClick(this, (Int16)GetParam(m.LParam, 0),
                                          GetParamI(m.LParam, 1), GetParamI(m.LParam, 2));
                            break;
                        }
                    case DISPIDs.A_KEYDOWN:
                        {
                            Int16 p1;
                            if (KeyDown != null)
                            {
                                p1 = (Int16)GetParam(m.LParam, 0);
                                KeyDown(this, ref p1, (Int16)GetParam(m.LParam, 1));
                                // KeyCode is passed by ref and written back to index 0 after the
                                // handlers run. A handler can therefore change or replace the key
                                // the native part then handles. With no handler attached, nothing
                                // is read or written and the key goes through unchanged.
                                SetParam(m.LParam, 0, p1);
                            }

                            break;
                        }
                    case DISPIDs.A_KEYPRESS:
                        {
                            Int16 p1;
                            if (KeyPress != null)
                            {
                                p1 = (Int16)GetParam(m.LParam, 0);
                                KeyPress(this, ref p1);
                                // Same write-back as KeyDown: a handler may change KeyAscii before
                                // the native part uses it.
                                SetParam(m.LParam, 0, p1);
                            }

                            break;
                        }
                    case DISPIDs.A_KEYUP:
                        {
                            Int16 p1;
                            if (KeyUp != null)
                            {
                                p1 = (Int16)GetParam(m.LParam, 0);
                                KeyUp(this, ref p1, (Int16)GetParam(m.LParam, 1));
                                // Same write-back as KeyDown; Shift at index 1 is passed in but
                                // never written back.
                                SetParam(m.LParam, 0, p1);
                            }

                            break;
                        }
                    case DISPIDs.A_MOUSEDOWN:
                        {
                            // Button and Shift at indexes 0 and 1 are 16-bit values, and X and Y
                            // at indexes 2 and 3 are 32-bit. MouseMove and MouseUp use the same
                            // layout.
                            if (MouseDownEvent != null)
                                MouseDownEvent(this, (Int16)GetParam(m.LParam, 0), (Int16)GetParam(m.LParam, 1),
                                               GetParamI(m.LParam, 2), GetParamI(m.LParam, 3));

                            break;
                        }
                    case DISPIDs.A_MOUSEMOVE:
                        {
                            if (MouseMoveEvent != null)
                                MouseMoveEvent(this, (Int16)GetParam(m.LParam, 0), (Int16)GetParam(m.LParam, 1),
                                               GetParamI(m.LParam, 2), GetParamI(m.LParam, 3));

                            break;
                        }
                    case DISPIDs.A_MOUSEUP:
                        {
                            if (MouseUpEvent != null)
                                MouseUpEvent(this, (Int16)GetParam(m.LParam, 0), (Int16)GetParam(m.LParam, 1),
                                             GetParamI(m.LParam, 2), GetParamI(m.LParam, 3));

                            break;
                        }
                    case DISPIDs.A_SELECTEVENT:
                        {
                            if (SelectEvent != null)
                            {
                                // Either node pointer may be zero and is then passed as null. Each
                                // nonzero pointer is wrapped in a new Node.
                                IntPtr OldNode = (IntPtr)GetParamI(m.LParam, 0);
                                IntPtr NewNode = (IntPtr)GetParamI(m.LParam, 1);
                                SelectEvent(this, (OldNode != IntPtr.Zero) ? new Node(OldNode) : null,
                                            (NewNode != IntPtr.Zero) ? new Node(NewNode) : null);
                            }

                            break;
                        }
                    case DISPIDs.A_TOOLTIP:
                        {
                            if (ToolTip != null)
                            {
                                IntPtr OverNode = (IntPtr)GetParamI(m.LParam, 0);
                                Boolean Visible = (GetParamI(m.LParam, 1) != 0);
                                Int32 X = GetParamI(m.LParam, 2);
                                Int32 Y = GetParamI(m.LParam, 3);

                                ToolTip(this, (OverNode != IntPtr.Zero) ? new Node(OverNode) : null,
                                        ref Visible, ref X, ref Y, GetParamI(m.LParam, 4),
                                        GetParamI(m.LParam, 5));

                                // Visible, X and Y are written back to indexes 1 to 3, so handlers
                                // can hide the tooltip or move it. CX and CY at indexes 4 and 5
                                // are read only. Visible goes back as a boxed bool, although it
                                // was read as an int where any nonzero value means true.
                                SetParam(m.LParam, 1, Visible);
                                SetParam(m.LParam, 2, X);
                                SetParam(m.LParam, 3, Y);
                            }

                            break;
                        }
                    case DISPIDs.A_EXPAND:
                        {
                            if (Expand != null)
                            {
                                IntPtr p1 = (IntPtr)GetParamI(m.LParam, 0);

                                // A zero pointer is passed as null.
                                Expand(this, (p1 != IntPtr.Zero) ? new Node(p1) : null);
                            }

                            break;
                        }
                    case DISPIDs.A_ADDNEW:
                        {
                            if (AddNew != null)
                            {
                                AddNew(this, GetParamI(m.LParam, 0));
                            }
                            break;
                        }
                    case DISPIDs.A_DROPFILE:
                        {
                            if (DropFile != null)
                            {

                                // The file name is at index 0 and the node at index 1. A zero node
                                // pointer gives null.
                                IntPtr hItem = (IntPtr)GetParamI(m.LParam, 1);
                                DropFile(this, GetParam(m.LParam, 0).ToString(), (hItem != IntPtr.Zero) ? new Node(hItem) : null);
                            }
                            break;
                        }
                    case DISPIDs.A_SCROLLBUTTONCLICK:
                        {
                            if (ScrollButtonClick != null)
                            {
                                // Both values arrive as ints and are cast to the enums without
                                // range checks.
                                ScrollButtonClick(this, (ScrollBarEnum)GetParamI(m.LParam, 0), (ScrollPartEnum)GetParamI(m.LParam, 1));
                            }
                            break;
                        }
                    case DISPIDs.A_ANCHORCLICK:
                        {
                            if (AnchorClick != null)
                            {
                                // The anchor id is at index 0 and the options at index 1; both are
                                // passed as text.
                                AnchorClick(this, GetParam(m.LParam, 0).ToString(), GetParam(m.LParam, 1).ToString());
                            }
                            break;
                        }
                }
            }
            else
            {
                // The value CallC returns for the close replaces the native handle, and
                // base.WndProc still runs afterwards. A later init closes the native part again
                // only when that stored value is nonzero.
                if (m.Msg == (int)Native.Constants.WM_DESTROY)
                    m_nHandle = CallC((int)Native.Constants.OCM_CLOSE, m_nHandle, 0);
                else
                    if (m.Msg == (int)Native.Constants.WM_SETFOCUS)
                        CallC((int)Native.Constants.OCM_SETFOCUS, m_nHandle, 0);
                base.WndProc(ref m);
            }
        }
	  #endregion

	  #region members

	  #pragma warning disable 414
	  /// <summary>
	  /// This holds the value CallC returned on create, and every native call receives it as its
	  /// first argument. It is zero until init succeeds.
	  /// </summary>
	  protected IntPtr				m_nHandle = IntPtr.Zero;
		protected Appearance			m_pAppearance;
		protected Nodes				m_pNodes;
		protected Node m_pRoot;
	  #pragma warning restore 414

	  #endregion
		/// <summary>
		/// Every DllImport in this class binds to this library name, so a rename moves all entry
		/// points at once.
		/// </summary>
		internal const string netFile = "exorgchart.net";

		protected Image m_spPictureLevelHeader = null;
		/// <summary>
		/// This becomes true once the constructor's init has run; init uses it to decide whether a
		/// later handle creation rebuilds the native part.
		/// </summary>
		protected bool bInit = false;

    /// <summary>
    /// These values must match the ids the native library uses; renumbering breaks the matching
    /// property or event. Property ids and event ids overlap, which is only safe because event ids
    /// arrive in WParam of a separate message.
    /// </summary>
    private enum DISPIDs : int
    {
      DISPID_BACKCOLOR	=	-501,
      DISPID_BORDERWIDTH	=	-505,
      DISPID_FONT	=	-512,
      DISPID_FORECOLOR	=	-513,
      DISPID_HWND	=	-515,
      DISPID_APPEARANCE	=	-520,
      DISPID_BACKGROUNDIMAGE	=	-523,
      DISPID_REFRESH	=	-550,
      A_CLICK	=	-600,
      A_DBLCLICK	=	-601,
      A_KEYDOWN	=	-602,
      A_KEYPRESS	=	-603,
      A_KEYUP	=	-604,
      A_MOUSEDOWN	=	-605,
      A_MOUSEMOVE	=	-606,
      A_MOUSEUP	=	-607,
      A_SELECTEVENT	=	1,
      A_TOOLTIP	=	2,
      A_EXPAND	=	3,
      A_ADDNEW	=	4,
      A_DROPFILE	=	5,
      A_SCROLLBUTTONCLICK	=	200,
      A_ANCHORCLICK	=	450,
      DISPID_PICTUREDISPLAY	=	0,
      DISPID_BORDERHEIGHT	=	1,
      DISPID_VERSION	=	2,
      DISPID_SHOWIMAGELIST	=	3,
      DISPID_IMAGES	=	4,
      DISPID_BEGINUPDATE	=	5,
      DISPID_ENDUPDATE	=	6,
      DISPID_TOOLTIPDELAY	=	7,
      DISPID_TOOLTIPPOPDELAY	=	8,
      DISPID_NODES	=	9,
      DISPID_ROOT	=	10,
      DISPID_TEMPLATE	=	11,
      DISPID_TEMPLATEIMAGES	=	12,
      DISPID_BACKCOLORNODE	=	13,
      DISPID_FORECOLORNODE	=	14,
      DISPID_DRAWROUNDNODE	=	15,
      DISPID_PENBORDERNODE	=	16,
      DISPID_SHADOWNODE	=	17,
      DISPID_SELCOLOR	=	18,
      DISPID_HIDESEL	=	19,
      DISPID_LINKCOLOR	=	20,
      DISPID_PENLINK	=	21,
      DISPID_FIXEDWIDTHNODE	=	22,
      DISPID_FIXEDHEIGHTNODE	=	23,
      DISPID_NODEFROMPOINT	=	24,
      DISPID_SELECTNODE	=	25,
      DISPID_EXPLOREFROMNODE	=	26,
      DISPID_ENSUREVISIBLENODE	=	27,
      DISPID_SCROLLBYCLICK	=	28,
      DISPID_ENSUREVISIBLEONSELECT	=	29,
      DISPID_REPLACEICON	=	30,
      DISPID_SCROLLONENSURE	=	31,
      DISPID_TOOLTIPWIDTH	=	32,
      DISPID_ZOOMWIDTH	=	33,
      DISPID_ZOOMHEIGHT	=	34,
      DISPID_ZOOMWIDTHMODE	=	35,
      DISPID_ZOOMHEIGHTMODE	=	36,
      DISPID_SHOWASSISTANTS	=	37,
      DISPID_HASBUTTONS	=	38,
      DISPID_HASBUTTONSCUSTOM	=	39,
      DISPID_BUTTONSALIGN	=	40,
      DISPID_EXPANDONDBLCLK	=	41,
      DISPID_COPY	=	42,
      DISPID_PENWIDTHLINK	=	43,
      DISPID_CURSOR	=	44,
      DISPID_VAPPEARANCE	=	45,
      DISPID_BACKGROUND	=	46,
      DISPID_HTMLPICTURE	=	47,
      DISPID_EXTEMPLATE = 48,
      DISPID_PENLINKASS = 49,
      DISPID_PENWIDTHLINKASS = 50,
      DISPID_LINKASSCOLOR = 51,
      DISPID_SCROLLPARTVISIBLE = 52,
      DISPID_SCROLLPARTENABLE = 53,
      DISPID_SCROLLPARTCAPTION = 54,
      DISPID_SCROLLTOOLTIP = 55,
      DISPID_SCROLLFONT = 56,
      DISPID_SCROLLBUTTONWIDTH = 57,
      DISPID_SCROLLBUTTONHEIGHT = 58,
      DISPID_SCROLLWIDTH = 59,
      DISPID_SCROLLHEIGHT = 60,
      DISPID_SCROLLTHUMBSIZE = 61,
      DISPID_LOADXML = 62,
      DISPID_SAVEXML = 63,
      DISPID_SCROLLORDERPARTS = 64,
      DISPID_TOOLTIPFONT = 65,
      DISPID_FORMATANCHOR = 66,
      DISPID_ANCHORFROMPOINT = 67,
      DISPID_SHOWTOOLTIP = 68,
      DISPID_INDENTSIBLINGX = 69,
      DISPID_INDENTSIBLINGY = 70,
      DISPID_INDENTCHILD = 71,
      DISPID_WIDTHNODE = 72,
      DISPID_SHOWROUNDLINK = 73,
      DISPID_SCROLLPARTCAPTIONALIGN = 74,
      DISPID_TOTEMPLATE = 75,
      DISPID__TOTEMPLATE = 76,
      DISPID_ALLOWCOPYTEMPLATE = 77,
      DISPID_SHOWADDNEW = 78,
      DISPID_ALLOWSELECTNOTHING = 79,
      DISPID_ACCEPTFILES = 80,
      DISPID_ICONLIST = 81,
      DISPID_PICTURELIST = 82,
      DISPID_EBNLIST = 83,
      DISPID_COPYTO = 84,
      DISPID_CHARTWIDTH = 85,
      DISPID_CHARTHEIGHT = 86,
      DISPID_SCROLLPOS = 87,
      DISPID_SCROLLONCURSOR = 88,
      DISPID_PICTUREWIDTHNODE = 89,
      DISPID_PICTUREHEIGHTNODE = 90,
      DISPID_SHOWLINKSDIR = 91,
      DISPID_ANTIALIASING = 92,
      DISPID_EVENTPARAM = 93,
      DISPID_PENLINKTO = 94,
      DISPID_PENWIDTHLINKTO = 95,
      DISPID_LINKTOCOLOR = 96,
      DISPID_PICTUREASPECTRATIONODE = 97,
      DISPID_LAYOUT = 98,
      DISPID_LINKFROMFROMPOINT = 99
    }
    
		}
    internal sealed class Native
    {
        internal enum Constants
        {
            /// <summary>
            /// The OCM_ values are command codes passed as CallC's first argument. They are not
            /// window messages.
            /// </summary>
            OCM_CREATE      = 0,
            OCM_RESIZE      = 1,
            OCM_CLOSE       = 2,
            OCM_SETFOCUS    = 3,
            /// <summary>
            /// These two are the standard Win32 message numbers and must keep those values.
            /// </summary>
            WM_DESTROY      = 0x2,
            WM_SETFOCUS     = 0x7
        }
    }
}
