using System.Windows.Forms;
using selrebex.EXORGCHARTLib;
using selrebex.EXPRINTLib;
using Xunit;

public class Smoke
{
	[Fact]
	public void Works()
	{
		using (Form form = new Form())
		{
			chartview chart = new chartview();
			form.Controls.Add(chart);
			form.Show();
			Node a = chart.Nodes.Add("A", null, "a");
			Node b = chart.Nodes.Add("B", "a", "b");
			Assert.Equal(2, chart.Nodes.Count);
			Assert.Equal("A", chart.Nodes["a"].Caption);
			Assert.Equal("B", chart.Nodes[1].Caption);
			Assert.Equal("a", b.Parent.Key);
			Assert.Equal(10, chart.BorderWidth);
			Assert.False(chart.get_ScrollPartVisible(ScrollBarEnum.exVScroll, ScrollPartEnum.exThumbPart));
			Assert.Equal("", chart.get_ScrollToolTip(ScrollBarEnum.exVScroll));
			System.Console.WriteLine(chart.Version + " " + chart.hWnd + " " + chart.Handle);
		}
		using (exprint p = new exprint())
		{
			Assert.Equal("Untitled Document", p.Caption);
			System.Console.WriteLine(p.Version);
			Assert.Equal("aGVsbG8=", p.get_Encode64Text("hello"));
			Assert.Equal("hello", p.get_Decode64TextW(p.get_Encode64TextW("hello")));
			Assert.Equal(7.0, p.FormatABC("A+B*C", 1, 2, 3));
		}
	}
}
