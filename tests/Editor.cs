using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace OblaTo.PlayEditor.Football.Tests
{
	/// <summary>
	/// Works the main window as a user does: opens it, reaches its controls and handlers, and
	/// answers the message boxes that an action opens.
	/// </summary>
	internal static class Editor
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		internal static FootballPlayEditor Open()
		{
			var form = new FootballPlayEditor();
			form.Show();
			Application.DoEvents();
			return form;
		}

		internal static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, Any).GetValue(owner);
		}

		/// <summary>
		/// Calls a method of the owner, its own or inherited, private or protected, as an event does.
		/// </summary>
		internal static object Call(object owner, string method, params object[] args)
		{
			for (Type type = owner.GetType(); ; type = type.BaseType)
			{
				MethodInfo found = type.GetMethods(Any | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
				if (found != null)
				{
					return found.Invoke(owner, args);
				}
			}
		}

		/// <summary>
		/// Runs the action and gives each message box it opens the answer; returns their captions.
		/// </summary>
		internal static List<string> Answer(DialogResult answer, Action action)
		{
			var captions = new List<string>();
			var answered = new HashSet<Form>();
			using (var timer = new Timer { Interval = 50 })
			{
				timer.Tick += (sender, e) =>
				{
					answered.RemoveWhere(box => !box.Visible);
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Modal && form.Visible && !answered.Contains(form)).ToList())
					{
						captions.Add(box.Text);
						box.DialogResult = answer;
						answered.Add(box);
					}
				};
				timer.Start();
				action();
			}
			return captions;
		}
	}
}
