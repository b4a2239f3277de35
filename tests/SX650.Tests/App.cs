using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SX650.Tests
{
	/// <summary>
	/// The program as its start joins it, once for all tests, in a folder of its own.
	/// </summary>
	internal static class App
	{
		public static readonly string Dir = NewDir();

		public static readonly MainForm Main = Program.Start(Dir);

		/// <summary>The text of the last message box that ShowDialog closed.</summary>
		public static string LastMessage;

		public static string NewDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "sx650-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>Releases the left button at the control's client point x, y.</summary>
		public static void MouseUp(Control control, int x, int y)
		{
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		/// <summary>
		/// Shows the dialog as the main window does, runs one step each 200 ms while it is open,
		/// and closes each message box it opens, keeping its text. A dialog still open 30 s after
		/// the last step is closed, so no test hangs.
		/// </summary>
		public static DialogResult ShowDialog(Form form, params Action[] steps)
		{
			int tick = 0;
			LastMessage = null;
			using (Timer timer = new Timer())
			{
				timer.Interval = 200;
				timer.Tick += (sender, e) =>
				{
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
					{
						LastMessage = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
						box.Close();
					}
					if (tick < steps.Length)
					{
						steps[tick]();
					}
					else if (tick > steps.Length + 150)
					{
						form.Close();
					}
					tick++;
				};
				timer.Start();
				return form.ShowDialog(Main);
			}
		}
	}
}
