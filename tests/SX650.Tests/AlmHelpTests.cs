/*
 * Checks the alarm help dialog. Its labels' texts must include the timer and schedule wording and
 * no leftover default label names. A mouse-up outside SET must leave it open, and one inside must
 * close it with OK.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SX650.Tests
{
	public class AlmHelpTests
	{
		public AlmHelpTests()
		{
			Assert.NotNull(App.Main);
		}

		[Fact]
		public void HelpShowsItsTextsAndSetClosesIt()
		{
			Form44Alm_Help help = new Form44Alm_Help();
			Label set = (Label)help.Controls["label1"];
			string texts = null;
			bool openAfterOutside = false;
			DialogResult result = App.ShowDialog(help, () =>
			{
				texts = string.Join("|", help.Controls.OfType<Label>().Select(label => label.Text));
				// The point (-5, -5) lies outside the label, so the dialog should stay open.
				App.MouseUp(set, -5, -5);
			}, () =>
			{
				openAfterOutside = help.Visible && help.DialogResult == DialogResult.None;
				App.MouseUp(set, 10, 10);
			});
			Assert.Equal(DialogResult.OK, result);
			Assert.True(openAfterOutside);
			Assert.Contains("timer settings", texts);
			Assert.Contains("schedule settings", texts);
			Assert.DoesNotContain("label", texts);
		}
	}
}
