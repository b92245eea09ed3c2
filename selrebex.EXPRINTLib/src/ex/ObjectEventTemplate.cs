using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;

namespace ex
{
	/// <summary>
	/// Attaches a script to an object. The script is text, the name of a file that holds it, or its
	/// UTF-8 bytes. Each line is one statement:
	/// <code>
	/// Caption = "Report"
	/// Click {
	/// Caption = "Clicked"
	/// }
	/// </code>
	/// "Name = Value" sets the target's public property Name to a quoted string, a number, True,
	/// False, or an enum member's name. "Event {" opens a block, closed by "}", whose statements run
	/// each time the target raises that event.
	/// </summary>
	public class ObjectEventTemplate
	{
		/// <summary>
		/// The handlers AttachTemplate added, so that DettachTemplate can remove them.
		/// </summary>
		List<KeyValuePair<object, KeyValuePair<EventInfo, Delegate>>> m_Handlers = new List<KeyValuePair<object, KeyValuePair<EventInfo, Delegate>>>();

		public ObjectEventTemplate()
		{
		}

		/// <summary>
		/// One assignment, read and converted once, run against the target as often as needed.
		/// </summary>
		class Assignment
		{
			internal PropertyInfo Property;
			internal object Value;
		}

		/// <summary>
		/// The statements of one event block; Run is what the event's handler calls.
		/// </summary>
		class Block
		{
			internal object Target;
			internal List<Assignment> Statements = new List<Assignment>();

			public void Run()
			{
				foreach (Assignment a in Statements)
					a.Property.SetValue(Target, a.Value, null);
			}
		}

		public void AttachTemplate(object target, object Template)
		{
			string text = Template as byte[] != null ? System.Text.Encoding.UTF8.GetString((byte[])Template) : Convert.ToString(Template);
			if (System.IO.File.Exists(text))
				text = System.IO.File.ReadAllText(text);

			// The whole script is read first, so a statement that can't be read changes nothing.
			Block statements = new Block();
			statements.Target = target;
			List<KeyValuePair<EventInfo, Block>> blocks = new List<KeyValuePair<EventInfo, Block>>();
			Block block = null;
			foreach (string line in text.Split('\n'))
			{
				string statement = line.Trim();
				if (statement.Length == 0)
					continue;
				if (statement == "}" && block != null)
				{
					block = null;
					continue;
				}
				if (statement.EndsWith("{") && block == null)
				{
					EventInfo ev = target.GetType().GetEvent(statement.TrimEnd('{').Trim());
					if (ev == null)
						throw new ArgumentException("Unknown event in the statement: " + statement);
					block = new Block();
					block.Target = target;
					blocks.Add(new KeyValuePair<EventInfo, Block>(ev, block));
					continue;
				}
				Assignment a = Read(target, statement);
				if (block != null)
					block.Statements.Add(a);
				else
					statements.Statements.Add(a);
			}
			if (block != null)
				throw new ArgumentException("The event block is not closed by }.");

			statements.Run();
			foreach (KeyValuePair<EventInfo, Block> b in blocks)
			{
				// A handler of the event's own delegate type that ignores the arguments and runs
				// the block.
				ParameterExpression[] args = Array.ConvertAll(b.Key.EventHandlerType.GetMethod("Invoke").GetParameters(), p => Expression.Parameter(p.ParameterType, p.Name));
				Delegate handler = Expression.Lambda(b.Key.EventHandlerType, Expression.Call(Expression.Constant(b.Value), typeof(Block).GetMethod("Run")), args).Compile();
				b.Key.AddEventHandler(target, handler);
				m_Handlers.Add(new KeyValuePair<object, KeyValuePair<EventInfo, Delegate>>(target, new KeyValuePair<EventInfo, Delegate>(b.Key, handler)));
			}
		}

		public void DettachTemplate()
		{
			foreach (KeyValuePair<object, KeyValuePair<EventInfo, Delegate>> h in m_Handlers)
				h.Value.Key.RemoveEventHandler(h.Key, h.Value.Value);
			m_Handlers.Clear();
		}

		/// <summary>
		/// Reads "Name = Value" into the target's property and the value in that property's type.
		/// </summary>
		static Assignment Read(object target, string statement)
		{
			int equal = statement.IndexOf('=');
			PropertyInfo property = equal > 0 ? target.GetType().GetProperty(statement.Substring(0, equal).Trim()) : null;
			if (property == null || !property.CanWrite)
				throw new ArgumentException("Can't read the statement: " + statement);
			string value = statement.Substring(equal + 1).Trim();
			Type type = property.PropertyType;
			object parsed;
			int number;
			double real;
			if (value.Length > 1 && value.StartsWith("\"") && value.EndsWith("\""))
				parsed = value.Substring(1, value.Length - 2);
			else if (string.Equals(value, "True", StringComparison.OrdinalIgnoreCase) || string.Equals(value, "False", StringComparison.OrdinalIgnoreCase))
				parsed = bool.Parse(value);
			else if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
				parsed = number;
			else if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
				parsed = real;
			else if (type.IsEnum)
				parsed = value;
			else
				throw new ArgumentException("Can't read the value in the statement: " + statement);
			try
			{
				Assignment a = new Assignment();
				a.Property = property;
				if (type.IsEnum)
					a.Value = parsed is string ? Enum.Parse(type, (string)parsed) : Enum.ToObject(type, Convert.ToInt64(parsed));
				else
					a.Value = type == typeof(object) ? parsed : Convert.ChangeType(parsed, type, CultureInfo.InvariantCulture);
				return a;
			}
			catch (Exception e)
			{
				throw new ArgumentException("Can't convert the value in the statement: " + statement, e);
			}
		}
	}
}
