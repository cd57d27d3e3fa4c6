using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Message boxes block; this closes each one that an action shows and hands back their texts.
/// </summary>
internal static class MessageBoxes
{
	internal static List<string> CloseDuring(Action action)
	{
		List<string> texts = new List<string>();
		Timer timer = new Timer { Interval = 50 };
		timer.Tick += (sender, e) =>
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				if (form.GetType().Name == "MessageBoxForm")
				{
					texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
					form.Close();
				}
			}
		};
		timer.Start();
		try
		{
			action();
		}
		finally
		{
			timer.Dispose();
		}
		return texts;
	}
}
