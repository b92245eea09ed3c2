/*
 * Exercises chartview: nodes by key and index, moving and removing them, assistants and groups,
 * per-target link values, OLE colour and scroll-part properties, XML save and load, skins, error
 * paths and events. xUnit makes a new instance for each test, so every test starts from an empty
 * chart on a new form. The event tests write arguments with WESVar under a fresh handle, send the
 * control its event message through Raise, and read written-back values with WEGVar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using selrebex.EXORGCHARTLib;
using Xunit;

/// <summary>
/// Each test gets a chartview on a shown Form, as a program holds it.
/// </summary>
public class ChartTests : IDisposable
{
	readonly Form form = new Form();
	readonly chartview chart = new chartview();

	public ChartTests()
	{
		form.Controls.Add(chart);
		form.Show();
	}

	public void Dispose()
	{
		// Disposing the form also disposes the chart, as one of its child controls.
		form.Dispose();
	}

	/// <summary>
	/// Enumerates in the collection's order, which reaches nested nodes too, as the flat list of
	/// four captions in the first test shows.
	/// </summary>
	static List<string> Captions(System.Collections.IEnumerable nodes)
	{
		List<string> captions = new List<string>();
		foreach (Node node in nodes)
			captions.Add(node.Caption);
		return captions;
	}

	/// <summary>
	/// Follows only the FirstNode, NextNode chain, so it lists direct children in their current
	/// order, unlike Captions.
	/// </summary>
	static List<string> Children(Node parent)
	{
		List<string> captions = new List<string>();
		for (Node node = parent.FirstNode; node != null; node = node.NextNode)
			captions.Add(node.Caption);
		return captions;
	}

	[Fact]
	public void BuildsAChartAndFindsNodesByKeyAndIndex()
	{
		chart.Nodes.Add("President", null, "P");
		chart.Nodes.Add("Sales", "P", "S");
		// No key here; the parent is given by key, and on the next line by the Node itself.
		Node unkeyed = chart.Nodes.Add("Support", "S");
		chart.Nodes.Add("Clerk", unkeyed);

		Assert.Equal(4, chart.Nodes.Count);
		Assert.Equal("Sales", chart.Nodes["S"].Caption);
		// Indexes follow the order of adding: 2 is the third node, and 4 is past the end, which
		// reads null rather than throwing.
		Assert.Equal("Support", chart.Nodes[2].Caption);
		Assert.Null(chart.Nodes["missing"]);
		Assert.Null(chart.Nodes[4]);
		Assert.Equal("Support", chart.Nodes[3].Parent.Caption);
		Assert.Equal(new[] { "President", "Sales", "Support", "Clerk" }, Captions(chart.Nodes));
		Assert.Equal("P", chart.Root.FirstNode.Key);
	}

	[Fact]
	public void WalksAndMovesNodes()
	{
		Node boss = chart.Nodes.Add("Boss", null, "B");
		Node a = chart.Nodes.Add("A", "B", "a");
		chart.Nodes.Add("B1", "B", "b");
		Node c = chart.Nodes.Add("C", "B", "c");

		Assert.Equal(3, boss.NodeCount);
		Assert.Equal("C", boss.LastNode.Caption);
		Assert.Equal("B1", c.PrevNode.Caption);
		Assert.Null(c.NextNode);
		// Position counts among siblings (A 0, B1 1, C 2), while Index counts in chart.Nodes,
		// where Boss is 0 and C is 3.
		Assert.Equal(2, c.Position);
		Assert.Equal(3, c.Index);

		// Moving C to position 0 shifts A and B1 one place later.
		c.Position = 0;
		Assert.Equal(new[] { "C", "A", "B1" }, Children(boss));

		// Setting Parent moves C out of Boss's children and under A.
		c.Parent = a;
		Assert.Equal("A", c.Parent.Caption);
		Assert.Equal(new[] { "A", "B1" }, Children(boss));
		Assert.Equal(new[] { "C" }, Children(a));

		// A node can't move under itself.
		a.Parent = c;
		// C is A's child by now, so the assignment is ignored without an exception and A stays
		// under Boss.
		Assert.Equal("Boss", a.Parent.Caption);
	}

	[Fact]
	public void RemoveTakesTheNodesUnderTheNodeWithIt()
	{
		Node boss = chart.Nodes.Add("Boss", null, "B");
		Node a = chart.Nodes.Add("A", "B", "a");
		chart.Nodes.Add("A1", "a", "a1");
		a.AddAssistant("Aide");
		a.AddGroup("Peer");
		chart.Nodes.Add("Other", null, "o");

		// Removing A also drops A1, A's assistant and A's group member, leaving only the two
		// top-level nodes.
		a.Remove();
		Assert.Equal(new[] { "Boss", "Other" }, Captions(chart.Nodes));
		Assert.Equal(0, boss.NodeCount);

		chart.Nodes.Remove("B");
		// Once B is gone, Other is at index 0.
		chart.Nodes.Remove(0);
		Assert.Equal(0, chart.Nodes.Count);

		chart.Nodes.Add("X");
		// Removing the root empties the chart, yet Root is still there afterwards.
		chart.Root.Remove();
		Assert.Equal(0, chart.Nodes.Count);
		Assert.NotNull(chart.Root);
	}

	[Fact]
	public void Assistants()
	{
		Node boss = chart.Nodes.Add("Boss", null, "B");
		Node first = boss.AddAssistant("First");
		// The second argument ends up as the assistant's Image, which reads back as 1.
		boss.AddAssistant("Second", 1);

		Assert.Equal(2, boss.CountAssistants);
		Assert.True(first.IsAssistant);
		Assert.False(boss.IsAssistant);
		Assert.Equal("Second", boss.get_Assistant(1).Caption);
		Assert.Equal(1, boss.get_Assistant(1).Image);
		Assert.Equal("Boss", first.Parent.Caption);
		// Assistants report Boss as Parent but don't count among its nodes.
		Assert.Equal(0, boss.NodeCount);

		// Removing index 0 shifts Second to 0, and index 1 then reads null.
		boss.RemoveAssistant(0);
		Assert.Equal("Second", boss.get_Assistant(0).Caption);
		Assert.Null(boss.get_Assistant(1));
		boss.ClearAssistants();
		Assert.Equal(0, boss.CountAssistants);
		Assert.Equal(1, chart.Nodes.Count);
	}

	[Fact]
	public void Groups()
	{
		Node head = chart.Nodes.Add("Head", null, "H");
		Node lone = chart.Nodes.Add("Lone", null, "L");
		Node member = head.AddGroup("Member");
		head.AddGroup("Other");

		Assert.Equal(2, head.CountGroup);
		Assert.True(member.IsGroup);
		// Having group members makes Head itself a group; Lone, with none, isn't.
		Assert.True(head.IsGroup);
		Assert.False(lone.IsGroup);
		Assert.Equal("Other", head.get_Group(1).Caption);

		head.RemoveGroup(1);
		Assert.Equal(1, head.CountGroup);
		head.ClearGroup();
		Assert.Equal(0, head.CountGroup);
		Assert.Equal(2, chart.Nodes.Count);
	}

	[Fact]
	public void LinkValuesAreKeptPerTarget()
	{
		Node from = chart.Nodes.Add("From", null, "F");
		chart.Nodes.Add("To", null, "T");
		// LinkTo takes the target's key, and the link values below are looked up by that key.
		from.LinkTo = "T";

		// Before any set, a link reads an empty caption, black, width 1 and the dotted pen; a key
		// with no values set reads the same defaults.
		Assert.Equal("", from.get_LinkToCaption("T"));
		Assert.Equal(Color.Black.ToArgb(), from.get_LinkToColor("T").ToArgb());
		Assert.Equal(1, from.get_LinkToWidth("T"));
		Assert.Equal(PenTypeEnum.exPenDot, from.get_LinkToPen("T"));

		from.set_LinkToCaption("T", "reports to");
		from.set_LinkToColor("T", Color.Red);
		from.set_LinkToWidth("T", 3);
		from.set_LinkToShowDir("T", true);
		from.set_LinkToPen("T", PenTypeEnum.exPenDash);
		from.set_LinkToRound("T", true);

		Assert.Equal("T", from.LinkTo);
		Assert.Equal("reports to", from.get_LinkToCaption("T"));
		Assert.Equal(Color.Red.ToArgb(), from.get_LinkToColor("T").ToArgb());
		Assert.Equal(3, from.get_LinkToWidth("T"));
		Assert.True(from.get_LinkToShowDir("T"));
		Assert.Equal(PenTypeEnum.exPenDash, from.get_LinkToPen("T"));
		Assert.True(from.get_LinkToRound("T"));
		Assert.Equal("", from.get_LinkToCaption("other"));
	}

	[Fact]
	public void PropertiesCrossAsOleColoursAndScrollPartsReadOnANewChart()
	{
		// OLE colours put red in the low byte: 16777215 is 0xFFFFFF, white; Red reads back as 255;
		// and 0xFF0000 gives blue.
		Assert.Equal(16777215, chart.BackColorNode32);
		Assert.Equal(Color.White.ToArgb(), chart.BackColorNode.ToArgb());
		chart.BackColorNode = Color.Red;
		Assert.Equal(255, chart.BackColorNode32);
		chart.BackColorNode32 = 0xFF0000;
		Assert.Equal(Color.Blue.ToArgb(), chart.BackColorNode.ToArgb());

		Assert.True(chart.ShadowNode);
		chart.ShadowNode = false;
		Assert.False(chart.ShadowNode);
		Assert.Equal(PictureDisplayEnum.Tile, chart.BackgroundImageLayout);
		Assert.Equal(1.0, chart.ZoomWidth);
		chart.ZoomWidth = 2.5;
		Assert.Equal(2.5, chart.ZoomWidth);

		// On a new chart each scroll value asserted here reads hidden, disabled, empty or zero.
		Assert.False(chart.get_ScrollPartVisible(ScrollBarEnum.exVScroll, ScrollPartEnum.exThumbPart));
		Assert.False(chart.get_ScrollPartEnable(ScrollBarEnum.exHScroll, ScrollPartEnum.exLeftBPart));
		Assert.Equal("", chart.get_ScrollPartCaption(ScrollBarEnum.exVScroll, ScrollPartEnum.exThumbPart));
		Assert.Equal("", chart.get_ScrollToolTip(ScrollBarEnum.exVScroll));
		Assert.Equal("", chart.get_ScrollOrderParts(ScrollBarEnum.exHScroll));
		Assert.Equal(0, chart.get_ScrollThumbSize(ScrollBarEnum.exVScroll));
		Assert.Equal(0, chart.get_ScrollPos(true));
		Assert.Equal(AlignmentEnum.LeftAlignment, chart.get_ScrollPartCaptionAlignment(ScrollBarEnum.exVScroll, ScrollPartEnum.exThumbPart));

		chart.set_ScrollPartVisible(ScrollBarEnum.exVScroll, ScrollPartEnum.exThumbPart, true);
		chart.set_ScrollPartCaption(ScrollBarEnum.exVScroll, ScrollPartEnum.exThumbPart, "thumb");
		chart.set_ScrollPos(true, 40);
		Assert.True(chart.get_ScrollPartVisible(ScrollBarEnum.exVScroll, ScrollPartEnum.exThumbPart));
		// Settings are kept per scroll bar: the vertical thumb made visible leaves the horizontal
		// one hidden, and a vertical position of 40 leaves the horizontal one at 0.
		Assert.False(chart.get_ScrollPartVisible(ScrollBarEnum.exHScroll, ScrollPartEnum.exThumbPart));
		Assert.Equal("thumb", chart.get_ScrollPartCaption(ScrollBarEnum.exVScroll, ScrollPartEnum.exThumbPart));
		Assert.Equal(40, chart.get_ScrollPos(true));
		Assert.Equal(0, chart.get_ScrollPos(false));
	}

	[Fact]
	public void SavesXmlAndLoadsItIntoANewChart()
	{
		// The ampersand and angle brackets check that the caption survives XML escaping.
		Node boss = chart.Nodes.Add("Boss & <Co>", null, "B");
		chart.Nodes.Add("Worker", "B", "W");
		boss.AddAssistant("Aide");
		boss.AddGroup("Peer");
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
		try
		{
			Assert.True(chart.SaveXML(file));
			using (Form other = new Form())
			{
				chartview loaded = new chartview();
				other.Controls.Add(loaded);
				other.Show();
				// This node is gone after loading, so LoadXML replaces the content rather than
				// adding to it.
				loaded.Nodes.Add("Left over");
				Assert.True(loaded.LoadXML(file));

				Assert.Equal(4, loaded.Nodes.Count);
				Node b = loaded.Nodes["B"];
				Assert.Equal("Boss & <Co>", b.Caption);
				Assert.Equal("Worker", b.FirstNode.Caption);
				Assert.Equal("Aide", b.get_Assistant(0).Caption);
				Assert.True(b.get_Assistant(0).IsAssistant);
				Assert.Equal("Peer", b.get_Group(0).Caption);
				Assert.Null(loaded.Nodes["Left over"]);

				// LoadXML also takes the XML text itself; loading again replaces, so the count
				// stays 4.
				Assert.True(loaded.LoadXML(File.ReadAllText(file)));
				Assert.Equal(4, loaded.Nodes.Count);
			}
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void Skins()
	{
		Assert.True(chart.VisualAppearance.Add(1, "skin data"));
		Assert.True(chart.VisualAppearance.Add(2, (object)new byte[] { 1, 2, 3 }));
		chart.VisualAppearance.Remove(1);
		chart.VisualAppearance.Clear();
	}

	[Fact]
	public void ErrorPaths()
	{
		chart.Nodes.Add("Only", null, "O");
		// An unknown parent, by key or by index, and an unknown node to remove each throw
		// ArgumentException, though reading Nodes at a missing index only returns null.
		Assert.Throws<ArgumentException>(() => chart.Nodes.Add("Orphan", "nobody"));
		Assert.Throws<ArgumentException>(() => chart.Nodes.Add("Orphan", 7));
		Assert.Throws<ArgumentException>(() => chart.Nodes.Remove("nobody"));
		Assert.Throws<ArgumentException>(() => chart.Nodes.Remove(3));

		// A missing file returns false, and the failed load still empties the chart: Only is gone.
		Assert.False(chart.LoadXML(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml")));
		Assert.Equal(0, chart.Nodes.Count);
		// A Parent key that no node has, and an unclosed element, also return false and leave no
		// nodes.
		Assert.False(chart.LoadXML("<Content><Node Key=\"a\" Parent=\"none\"/></Content>"));
		Assert.Equal(0, chart.Nodes.Count);
		Assert.False(chart.LoadXML("<Content><Node Key=\"a\"></Content>"));
		Assert.Equal(0, chart.Nodes.Count);
	}

	#region events: the native part's message, WM_USER + 244, with argument values kept by the stand-in

	/// <summary>
	/// Write and read one argument slot, by index, under an argument handle; UnmanagedType.Struct
	/// carries each value as a VARIANT.
	/// </summary>
	[DllImport("exorgchart.net")]
	static extern void WEGVar(IntPtr Handle, int Index, [MarshalAs(UnmanagedType.Struct)] ref object Result);
	[DllImport("exorgchart.net")]
	static extern void WESVar(IntPtr Handle, int Index, [MarshalAs(UnmanagedType.Struct)] object Value);

	/// <summary>
	/// Static, so each Raise, in any test, takes a handle no earlier call used.
	/// </summary>
	static int eventHandle = 5000;

	/// <summary>
	/// Stores the arguments, sends the event to the control's window procedure, and returns the
	/// argument handle so that the test can read what was written back.
	/// </summary>
	IntPtr Raise(int eventID, params object[] args)
	{
		IntPtr handle = (IntPtr)(++eventHandle);
		for (int i = 0; i < args.Length; i++)
			WESVar(handle, i, args[i]);
		// 0x400 is WM_USER; wParam carries the event ID and lParam the argument handle.
		Message m = Message.Create(chart.Handle, 0x400 + 244, (IntPtr)eventID, handle);
		// OnMessage hands the message straight to the control's window procedure, so the handlers
		// have run by the time it returns.
		chart.WindowTarget.OnMessage(ref m);
		return handle;
	}

	static object Arg(IntPtr handle, int index)
	{
		object result = null;
		WEGVar(handle, index, ref result);
		return result;
	}

	static int NodeHandle(Node node)
	{
		// Reads the private handle field by reflection, because node arguments travel as that
		// handle rather than as a Node.
		return ((IntPtr)typeof(Node).GetField("m_nHandle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(node)).ToInt32();
	}

	[Fact]
	public void EventsReachTheHandlersAndWriteBack()
	{
		Node node = chart.Nodes.Add("Picked", null, "P");
		Node oldNode = node, newNode = null;
		chart.SelectEvent += (sender, o, n) => { oldNode = o; newNode = n; };
		// An old node of 0 arrives as null, and the new one as the node whose handle is passed.
		Raise(1, 0, NodeHandle(node));
		Assert.Null(oldNode);
		Assert.Equal("Picked", newNode.Caption);

		chart.KeyDown += (object sender, ref short KeyCode, short Shift) => { if (Shift == 1) KeyCode = 66; };
		// KeyCode 65 with Shift 1: the handler writes 66 into the ref argument, and slot 0 reads
		// it back.
		IntPtr keys = Raise(-602, (short)65, (short)1);
		Assert.Equal((short)66, Arg(keys, 0));

		chart.ToolTip += (object sender, Node over, ref bool Visible, ref int X, ref int Y, int CX, int CY) =>
		{
			Visible = over == null;
			X += CX;
			Y += CY;
		};
		// Visible 1, X 10, Y 20, CX 3, CY 4: over isn't null, so Visible becomes false, X becomes
		// 10 + 3 = 13 and Y becomes 20 + 4 = 24.
		IntPtr tip = Raise(2, NodeHandle(node), 1, 10, 20, 3, 4);
		Assert.Equal(false, Arg(tip, 1));
		Assert.Equal(13, Arg(tip, 2));
		Assert.Equal(24, Arg(tip, 3));
	}

	#endregion
}
