/*
 * Checks exprint through a subclass that reaches its protected members. The tests cover the
 * version text, resolving PrintExt to a window handle, what Preview and DoPrint need, page
 * settings, the base64 helpers, FormatABC, the icon list, HTML pictures, events and templates.
 * Each test gets a new TestPrint, which Dispose disposes at the end.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using selrebex.EXPRINTLib;
using Xunit;

public class PrintTests : IDisposable
{
	/// <summary>
	/// Reaches exprint's protected members, as the native part and a subclass would.
	/// </summary>
	class TestPrint : exprint
	{
		public IntPtr Resolve(object printExt) { return HandlePrintExt(printExt); }
		public void RaiseClick(int ID, int SelectedID) { onClick(ID, SelectedID); }
		public void RaiseAnchorClick(string AnchorID, string Options) { onAnchorClick(AnchorID, Options); }
		/// <summary>
		/// A property only this subclass has; templates look properties up on the target's runtime
		/// type, so a Click block can set it.
		/// </summary>
		public string Note { get; set; }
	}

	class WithHandle
	{
		/// <summary>
		/// Not a Control, only a public IntPtr Handle property, which HandlePrintExt reads.
		/// </summary>
		public IntPtr Handle { get { return (IntPtr)77; } }
	}

	readonly TestPrint print = new TestPrint();

	public void Dispose()
	{
		print.Dispose();
	}

	[Fact]
	public void VersionMergesTheNativeVersionWithTheFileVersion()
	{
		Assembly asm = typeof(exprint).Assembly;
		string file = ((AssemblyFileVersionAttribute)asm.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), true)[0]).Version;
		Assert.Equal("1.0.0.0", file);
		Assert.Equal("1.0.0.1/0." + (IntPtr.Size * 8) + " (" + asm.GetName().Version + ")", print.Version);
	}

	[Fact]
	public void HandlePrintExtResolvesWhatItIsGiven()
	{
		using (Control control = new Control())
		{
			// An IntPtr passes through, a Control gives its Handle, and any other object gives its
			// IntPtr Handle property; null or an object without Handle gives zero, while an int
			// Handle can't cast and throws.
			Assert.Equal((IntPtr)5, print.Resolve((IntPtr)5));
			Assert.Equal(control.Handle, print.Resolve(control));
			Assert.Equal((IntPtr)77, print.Resolve(new WithHandle()));
			Assert.Equal(IntPtr.Zero, print.Resolve(null));
			Assert.Equal(IntPtr.Zero, print.Resolve("no handle"));
			Assert.Throws<InvalidCastException>(() => print.Resolve(new { Handle = 5 }));
		}
	}

	[Fact]
	public void PreviewAndDoPrintNeedSomethingToPrint()
	{
		// With nothing set, each call throws a plain Exception, the exact type Assert.Throws
		// matches.
		Assert.Throws<Exception>(() => print.Preview());
		Assert.Throws<Exception>(() => print.DoPrint());
		Assert.Throws<Exception>(() => print.DoPrint(false));
		using (exprint other = new exprint())
		{
			// Even a zero handle counts as something to print, so Preview doesn't throw.
			other.PrintExts = new object[] { IntPtr.Zero };
			other.Preview();
		}
		using (Control control = new Control())
		{
			print.PrintExt = control;
			Assert.Same(control, print.PrintExt);
			print.Preview();
			print.DoPrint();
		}
	}

	[Fact]
	public void PageSettingsReadBackAsSet()
	{
		Assert.Equal("Untitled Document", print.Caption);
		Assert.True(print.ShowPageNumbers);
		Assert.True(print.ShowMargins);
		Assert.False(print.AsScreen);
		Assert.Equal(PositionEnum.exFooter, print.PageNumbersPosition);
		Assert.Equal(AlignmentEnum.exRight, print.PageNumbersAlignment);
		Assert.Equal(PositionEnum.exHeader, print.CaptionPosition);
		Assert.Equal(AlignmentEnum.exCenter, print.CaptionAlignment);
		Assert.Equal(PageOrientationEnum.exPortrait, print.PageOrientation);
		Assert.Equal("<%page%>", print.PageNumberFormat);
		Assert.Equal(1, print.StartPageNumber);
		Assert.Equal(100, print.UILimitPagesCount);
		Assert.Equal(16, print.ImageSize);
		Assert.Equal(Color(0), print.PageFrameColor.ToArgb());
		Assert.Equal("", print.get_ItemCaption((ItemCaptionEnum)3));
		Assert.Equal(0, print.PagesCount);
		Assert.Equal("", print.Printers);

		print.Caption = "Report";
		print.ShowPageNumbers = false;
		print.PageNumbersPosition = PositionEnum.exHeader;
		print.CaptionAlignment = AlignmentEnum.exRight;
		print.StartPageNumber = 5;
		print.PageRange = "1,5-7";
		print.PageFrameColor = System.Drawing.Color.Red;
		print.set_ItemCaption((ItemCaptionEnum)3, "Close");
		print.set_Settings((FieldsEnum)2, 1.5);

		Assert.Equal("Report", print.Caption);
		Assert.False(print.ShowPageNumbers);
		Assert.Equal(PositionEnum.exHeader, print.PageNumbersPosition);
		Assert.Equal(AlignmentEnum.exRight, print.CaptionAlignment);
		Assert.Equal(5, print.StartPageNumber);
		Assert.Equal("1,5-7", print.PageRange);
		Assert.Equal(System.Drawing.Color.Red.ToArgb(), print.PageFrameColor.ToArgb());
		Assert.Equal("Close", print.get_ItemCaption((ItemCaptionEnum)3));
		Assert.Equal("", print.get_ItemCaption((ItemCaptionEnum)4));
		Assert.Equal(1.5, print.get_Settings((FieldsEnum)2));
	}

	static int Color(int ole)
	{
		return System.Drawing.ColorTranslator.FromOle(ole).ToArgb();
	}

	[Fact]
	public void Base64RoundTrips()
	{
		string text = "Grüße, \u263A";
		// Encode64Text is base64 of the UTF-8 bytes, so the umlauts and the smiley round-trip.
		Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes(text)), print.get_Encode64Text(text));
		Assert.Equal(text, print.get_Decode64Text(print.get_Encode64Text(text)));
		Assert.Equal(text, print.get_Decode64TextW(print.get_Encode64TextW(text)));
		Assert.Equal("Grüße", print.get_Decode64TextA(print.get_Encode64TextA("Grüße")));
		// The A pair can't carry the smiley, which comes back as a question mark; text that isn't
		// base64 decodes to empty.
		Assert.Equal("?", print.get_Decode64TextA(print.get_Encode64TextA("\u263A")));
		Assert.Equal("", print.get_Decode64TextA("not base64!"));
		// The W decoder doesn't read what the plain encoder made, and gives empty.
		Assert.Equal("", print.get_Decode64TextW(print.get_Encode64Text("plain, not compressed")));

		string file = Path.GetTempFileName();
		try
		{
			File.WriteAllBytes(file, new byte[] { 0, 1, 2, 250 });
			// The bytes 0, 1 and 2 make AAEC; 250 is 11111010, split as 111110 and 10 padded to
			// 100000, which give + and g, then == pads the two missing bytes.
			Assert.Equal("AAEC+g==", print.get_Encode64(file));
			Assert.Equal("AAEC+g==", print.get_Encode64Icons(file));
			// A missing file, or a value that isn't a file name, gives empty.
			Assert.Equal("", print.get_Encode64(file + ".missing"));
			Assert.Equal("", print.get_Encode64(3));
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void FormatABC()
	{
		// Multiplication binds first: 1 + 2 * 3 = 7.
		Assert.Equal(7.0, print.FormatABC("A + B * C", 1, 2, 3));
		// Names are case-insensitive and mixed number types work: -(1 + 2) * 3 / 2 = -4.5.
		Assert.Equal(-4.5, print.FormatABC("-(a + b) * c / 2", 1, 2.0, 3));
		// Unused names may be null: 8 / (6 - 2) = 2.
		Assert.Equal(2.0, print.FormatABC("8 / (A - 2)", 6, null, null));
		// A dangling operator, an unclosed bracket or a name other than A, B and C gives null.
		Assert.Null(print.FormatABC("A +", 1, 2, 3));
		Assert.Null(print.FormatABC("(A", 1, 2, 3));
		Assert.Null(print.FormatABC("D", 1, 2, 3));
	}

	[Fact]
	public void ReplaceIconAddsReplacesAndClears()
	{
		// Without an index, the icon is added and its new index returned; with one, it replaces
		// that slot; a null icon clears the list, so the next add is 0 again.
		Assert.Equal(0, print.ReplaceIcon("first", null));
		Assert.Equal(1, print.ReplaceIcon("second", null));
		Assert.Equal(0, print.ReplaceIcon("again", 0));
		Assert.Equal(2, print.ReplaceIcon("third", null));
		Assert.Equal(0, print.ReplaceIcon(null, null));
		Assert.Equal(0, print.ReplaceIcon("after clear", null));
	}

	[Fact]
	public void HTMLPicturesAreKeptPerKey()
	{
		Assert.Null(print.get_HTMLPicture("logo"));
		print.set_HTMLPicture("logo", "logo.png");
		// Any value is kept under its key, and a key never set reads null.
		print.set_HTMLPicture("pic", 7);
		Assert.Equal("logo.png", print.get_HTMLPicture("logo"));
		Assert.Equal(7, print.get_HTMLPicture("pic"));
	}

	[Fact]
	public void EventsReachBothFamilies()
	{
		string seen = "";
		print.Click += (sender, ID, SelectedID) => seen += "Click " + ID + "," + SelectedID + ";";
		print.ZClick += (sender, e) => seen += "ZClick " + e.ID + "," + e.SelectedID + ";";
		print.AnchorClick += (sender, AnchorID, Options) => seen += "Anchor " + AnchorID + "," + Options + ";";
		print.ZAnchorClick += (sender, e) => seen += "ZAnchor " + e.AnchorID + "," + e.Options + ";";
		print.RaiseClick(101, 2);
		print.RaiseAnchorClick("a1", "o");
		// Each raise reaches the plain handler first, then the Z handler with the same values in
		// an event-args object.
		Assert.Equal("Click 101,2;ZClick 101,2;Anchor a1,o;ZAnchor a1,o;", seen);
	}

	[Fact]
	public void TemplateSetsPropertiesAndBindsEvents()
	{
		// Statements are split by newlines: a quoted string, an enum member's name, a number and
		// True, each converted to its property's type.
		print.AttachTemplate("Caption = \"Report\"\nPageNumbersPosition = exHeader\nStartPageNumber = 3\nAsScreen = True");
		Assert.Equal("Report", print.Caption);
		Assert.Equal(PositionEnum.exHeader, print.PageNumbersPosition);
		Assert.Equal(3, print.StartPageNumber);
		Assert.True(print.AsScreen);

		print.AttachTemplate(Encoding.UTF8.GetBytes("PageRange = \"2-3\""));
		Assert.Equal("2-3", print.PageRange);

		string file = Path.GetTempFileName();
		try
		{
			File.WriteAllText(file, "Click {\n\tNote = \"Clicked\"\n\tCaptionAlignment = 2\n}\n");
			// A name that is an existing file is read as the script; the Click block's 2 converts
			// to AlignmentEnum.exRight.
			print.AttachTemplate(file);
		}
		finally
		{
			File.Delete(file);
		}
		// The block runs only when Click is raised, not when it is attached.
		Assert.Null(print.Note);
		print.RaiseClick(1, 0);
		Assert.Equal("Clicked", print.Note);
		Assert.Equal(AlignmentEnum.exRight, print.CaptionAlignment);

		// After Dispose, a click no longer runs the block, as the assertion checks.
		print.Dispose();
		print.Note = null;
		print.RaiseClick(1, 0);
		Assert.Null(print.Note);
	}

	[Fact]
	public void TemplateStatementsThatCantBeReadThrowAndChangeNothing()
	{
		// The bad second line stops the first from running, so Caption keeps its default.
		ArgumentException e = Assert.Throws<ArgumentException>(() => print.AttachTemplate("Caption = \"Kept\"\nNoSuchProperty = 1"));
		Assert.Contains("NoSuchProperty = 1", e.Message);
		Assert.Equal("Untitled Document", print.Caption);
		// The errors cover an unknown event, bare text for an int, a quoted string that isn't a
		// number, an unknown enum member, an unclosed block and a read-only property.
		Assert.Contains("Nothing {", Assert.Throws<ArgumentException>(() => print.AttachTemplate("Nothing {\n}")).Message);
		Assert.Contains("StartPageNumber = many", Assert.Throws<ArgumentException>(() => print.AttachTemplate("StartPageNumber = many")).Message);
		Assert.Contains("StartPageNumber = \"many\"", Assert.Throws<ArgumentException>(() => print.AttachTemplate("StartPageNumber = \"many\"")).Message);
		Assert.Contains("CaptionPosition = exMiddle", Assert.Throws<ArgumentException>(() => print.AttachTemplate("CaptionPosition = exMiddle")).Message);
		Assert.Throws<ArgumentException>(() => print.AttachTemplate("Click {\nCaption = \"open\""));
		Assert.Contains("Version = \"2\"", Assert.Throws<ArgumentException>(() => print.AttachTemplate("Version = \"2\"")).Message);
	}
}
