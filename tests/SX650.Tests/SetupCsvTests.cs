/*
 * Writes sequences of the live setup block to CSV files with SetupCsv and reads them back. Each
 * test compares the whole block byte for byte, so a load that touched any other byte would fail.
 * The second constructor argument picks the kind of sequence and the third its number. The block
 * is shared with every other test in the run.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace SX650.Tests
{
	public unsafe class SetupCsvTests
	{
		private readonly byte* setup;

		public SetupCsvTests()
		{
			// Reading App.Main runs Program.Start first, so the program has started before
			// Module.pSetup is read.
			Assert.NotNull(App.Main);
			this.setup = (byte*)Module.pSetup;
		}

		private byte[] Setup()
		{
			// Copies the whole block, so comparisons see a change anywhere in it.
			byte[] copy = new byte[sizeof(__setup_ifo)];
			Marshal.Copy((IntPtr)setup, copy, 0, copy.Length);
			return copy;
		}

		[Fact]
		public void SequencesRoundTripThroughCsv()
		{
			string dir = App.NewDir();
			Random random = new Random(5);
			// T sequence 5: its entry, then its 256 steps; G sequence 3.
			byte*[] at = { setup + 169722 + 4 * 5, setup + 38648 + 8 * 256 * 5, setup + 170008 + 64 * 3 };
			int[] size = { 4, 2048, 64 };
			for (int k = 0; k < 3; k++)
			{
				for (int b = 0; b < size[k]; b++)
				{
					at[k][b] = (byte)random.Next(256);
				}
			}
			byte[] before = Setup();
			// Both files are saved before the bytes are zeroed, so the loads must bring back every
			// random byte.
			new SetupCsv(Path.Combine(dir, "t.csv"), 0, 5).save_exec();
			new SetupCsv(Path.Combine(dir, "g.csv"), 1, 3).save_exec();
			for (int k = 0; k < 3; k++)
			{
				for (int b = 0; b < size[k]; b++)
				{
					at[k][b] = 0;
				}
			}
			SetupCsv t = new SetupCsv(Path.Combine(dir, "t.csv"), 0, 5);
			SetupCsv g = new SetupCsv(Path.Combine(dir, "g.csv"), 1, 3);
			t.load_exec();
			g.load_exec();
			Assert.False(t.reboot || g.reboot);
			Assert.Equal(before, Setup());
			// The T file's first line holds the entry as one 16-bit number, followed by its two
			// single bytes.
			Assert.Equal(string.Format("{0},{1},{2}", *(ushort*)at[0], at[0][2], at[0][3]), File.ReadAllLines(Path.Combine(dir, "t.csv"))[0]);
		}

		[Fact]
		public void LoadRules()
		{
			string file = Path.Combine(App.NewDir(), "g.csv");
			string bytes = string.Join(",", Enumerable.Repeat("2", 32));
			// A number cell that is not a number: the setup stays as it was, and reboot says so.
			File.WriteAllLines(file, new[] { "1,x," + string.Join(",", Enumerable.Range(3, 14)), bytes });
			byte[] before = Setup();
			SetupCsv bad = new SetupCsv(file, 1, 0);
			bad.load_exec();
			// The load is all or nothing: reboot turns true and no byte of the block changes.
			Assert.True(bad.reboot);
			Assert.Equal(before, Setup());
			// An empty cell loads as -1.
			File.WriteAllLines(file, new[] { "1,," + string.Join(",", Enumerable.Range(3, 14)), bytes });
			SetupCsv empty = new SetupCsv(file, 1, 0);
			empty.load_exec();
			Assert.False(empty.reboot);
			// The empty second cell is stored as -1, which reads as 0xFFFF in an unsigned 16-bit
			// field. The row of 2s starts after the 16 numbers, at byte 32.
			Assert.Equal(new ushort[] { 1, 0xFFFF, 3 }, new[] { ((ushort*)(setup + 170008))[0], ((ushort*)(setup + 170008))[1], ((ushort*)(setup + 170008))[2] });
			Assert.Equal(2, setup[170008 + 32]);
			// CheckStringNum accepts a leading minus but rejects empty text and trailing letters.
			Assert.True(Module.CheckStringNum("-1"));
			Assert.True(Module.CheckStringNum("12"));
			Assert.False(Module.CheckStringNum(""));
			Assert.False(Module.CheckStringNum("1a"));
		}
	}
}
