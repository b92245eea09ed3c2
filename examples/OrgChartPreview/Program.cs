/*
 * Fills a docked chartview with a five-node tree, an assistant and a group, then selects one node.
 * It round-trips the chart through an XML file in the temp folder and lists every node with its
 * parent. Last, it hands the chart to exprint for a preview and runs the form's message loop.
 */
using System;
using System.IO;
using System.Windows.Forms;
using selrebex.EXORGCHARTLib;
using selrebex.EXPRINTLib;

/// <summary>
/// Builds a small org chart, saves and loads it as XML, and hands it to exprint's Preview.
/// </summary>
static class Program
{
	[STAThread]
	static void Main()
	{
		Form form = new Form();
		form.Text = "Org chart";
		chartview chart = new chartview();
		chart.Dock = DockStyle.Fill;
		form.Controls.Add(chart);
		form.Show();

		chart.Nodes.Add("President", null, "P");
		chart.Nodes.Add("Sales", "P", "S");
		chart.Nodes.Add("Engineering", "P", "E");
		chart.Nodes.Add("Support", "P", "U");
		chart.Nodes.Add("Field sales", "S", "F");
		chart.Nodes["P"].AddAssistant("Secretary");
		chart.Nodes["E"].AddGroup("Research");

		chart.SelectNode = chart.Nodes["S"];
		Console.WriteLine("Selected: " + chart.SelectNode.Caption);

		string file = Path.Combine(Path.GetTempPath(), "orgchart.xml");
		chart.SaveXML(file);
		Console.WriteLine("XML file: " + file + ", loaded: " + chart.LoadXML(file));
		// A top-level node's parent is the chart's root, whose own Parent is null, so these nodes
		// print as Root.
		foreach (Node node in chart.Nodes)
			Console.WriteLine(node.Caption + " (parent: " + (node.Parent.Parent == null ? "Root" : node.Parent.Caption) + ")");

		exprint print = new exprint();
		print.PrintExt = chart;
		print.Caption = "Org chart";
		try
		{
			print.Preview();
			Console.WriteLine("Preview: called for \"" + print.Caption + "\"");
		}
		catch (Exception e)
		{
			Console.WriteLine("Preview: " + e.Message);
		}

		Application.Run(form);
		print.Dispose();
	}
}
