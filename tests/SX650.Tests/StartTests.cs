/*
 * Checks what starting the program leaves behind, and how SetupProf makes, reads and rewrites
 * Profile.ini. The first test looks at the shared start in App.Dir. The other two use folders of
 * their own, so the running profile is left alone.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

namespace SX650.Tests
{
	public unsafe class StartTests
	{
		[Fact]
		public void StartJoinsTheProgram()
		{
			MainForm main = App.Main;
			// Module holds pointers to the live objects, and each one resolves back to the same
			// instance.
			Assert.Same(main, Module.MainFormOf(Module.pMainForm));
			Assert.True(Module.SetupProfOf(Module.pSetupProf).CheckInit());
			Assert.True(File.Exists(Path.Combine(App.Dir, "Profile.ini")));
			StrData str = Module.StrDataOf(Module.pStrData);
			Assert.Equal(4, str.imageList_button00.Images.Count);
			Assert.Equal(5, str.imageList_Dn.Images.Count);
			Assert.Equal(5, str.imageList_Up.Images.Count);
		}

		[Fact]
		public void FirstStartMakesProfileInTheCurrentLanguage()
		{
			string ini = Path.Combine(App.NewDir(), "Profile.ini");
			CultureInfo before = Thread.CurrentThread.CurrentCulture;
			// ja-JP should be written as language 01. The culture is put back in finally before
			// any assert can fail.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
			try
			{
				new SetupProf(ini);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = before;
			}
			// A new profile holds exactly two lines, each value as two hex digits.
			Assert.Equal(new[] { "LANGUAGE,01", "COMPORT,01" }, File.ReadAllLines(ini));
			SetupProf again = new SetupProf(ini);
			Assert.True(again.CheckInit());
			Assert.Equal(1, again.myAcount.bLanguage);
			Assert.Equal(1, again.myAcount.bComPort);
		}

		[Fact]
		public void ProfileRules()
		{
			string ini = Path.Combine(App.NewDir(), "Profile.ini");
			// An empty profile is made anew from the template.
			File.WriteAllText(ini, "");
			// Rebuilding an empty profile needs no reboot, and the template it is rebuilt from has
			// two lines.
			Assert.False(new SetupProf(ini).reboot);
			Assert.Equal(2, File.ReadAllLines(ini).Length);
			// A byte takes exactly two upper-case hex digits; anything else loads as 0.
			File.WriteAllLines(ini, new[] { "LANGUAGE,3F", "COMPORT,5" });
			SetupProf read = new SetupProf(ini);
			Assert.Equal(0x3F, read.myAcount.bLanguage);
			Assert.Equal(0, read.myAcount.bComPort);
		}
	}
}
