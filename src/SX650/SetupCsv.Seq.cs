using System;

namespace SX650
{
	public partial class SetupCsv
	{
		/// <summary>
		/// The next cell of the current row that a sequence handler fills or reads.
		/// </summary>
		private int col;

		private unsafe delegate void SeqHandler(byte* blk, int no, bool load);

		private void data_init()
		{
			this.data = new string[100, 100];
		}

		private unsafe void Save_T_SEQ(int no)
		{
			this.T_SEQ((byte*)Module.pSetup, no, false);
		}

		private unsafe void Save_G_SEQ(int no)
		{
			this.G_SEQ((byte*)Module.pSetup, no, false);
		}

		private unsafe void Load_T_SEQ(int no)
		{
			this.Load_SEQ(no, this.T_SEQ);
		}

		private unsafe void Load_G_SEQ(int no)
		{
			this.Load_SEQ(no, this.G_SEQ);
		}

		/// <summary>
		/// Loads into a copy of the setup block, which replaces the program's block only when
		/// every cell passed sSt_de's check.
		/// </summary>
		private unsafe void Load_SEQ(int no, SeqHandler handler)
		{
			byte[] work = new byte[sizeof(__setup_ifo)];
			fixed (byte* blk = work)
			{
				Buffer.MemoryCopy(Module.pSetup, blk, work.Length, work.Length);
				this.f_error = false;
				handler(blk, no, true);
				if (this.f_error)
				{
					this.reboot = true;
					return;
				}
				Buffer.MemoryCopy(blk, Module.pSetup, work.Length, work.Length);
			}
		}

		/// <summary>
		/// T sequence no (0 to 63): row 0 is its entry at 169722 + 4no (a word, then 2 bytes), and
		/// 8 rows of 32 steps follow, each step of the 256 at 38648 + 8(256no + s) being a 32-bit
		/// word and two words.
		/// </summary>
		private unsafe void T_SEQ(byte* blk, int no, bool load)
		{
			byte* entry = blk + 169722 + 4 * no;
			this.NextRow();
			this.Cell_w((ushort*)entry, load);
			this.Cell_b(entry + 2, load);
			this.Cell_b(entry + 3, load);
			byte* step = blk + 38648 + 8 * 256 * no;
			for (int s = 0; s < 256; s++)
			{
				if (s % 32 == 0)
				{
					this.NextRow();
				}
				this.Cell_de((int*)step, load);
				this.Cell_w((ushort*)(step + 4), load);
				this.Cell_w((ushort*)(step + 6), load);
				step += 8;
			}
		}

		/// <summary>
		/// G sequence no (0 to 31), 64 bytes at 170008 + 64no: row 0 holds its sixteen words, row
		/// 1 the 32 bytes after them.
		/// </summary>
		private unsafe void G_SEQ(byte* blk, int no, bool load)
		{
			byte* seq = blk + 170008 + 64 * no;
			this.NextRow();
			for (int w = 0; w < 16; w++)
			{
				this.Cell_w((ushort*)(seq + 2 * w), load);
			}
			this.NextRow();
			for (int b = 32; b < 64; b++)
			{
				this.Cell_b(seq + b, load);
			}
		}

		private void NextRow()
		{
			this.Inc_line_num();
			this.col = 0;
		}

		private unsafe void Cell_de(int* p, bool load)
		{
			if (load)
			{
				this.sSt_de(p, this.data[this.line_num, this.col]);
			}
			else
			{
				this.data[this.line_num, this.col] = this.sLd_de(this.data[this.line_num, this.col], *p);
			}
			this.col++;
		}

		private unsafe void Cell_w(ushort* p, bool load)
		{
			int value = *p;
			this.Cell_de(&value, load);
			*p = (ushort)value;
		}

		private unsafe void Cell_b(byte* p, bool load)
		{
			if (load)
			{
				this.sSt_b(p, this.data[this.line_num, this.col]);
			}
			else
			{
				this.data[this.line_num, this.col] = this.sLd_b(this.data[this.line_num, this.col], *p);
			}
			this.col++;
		}
	}
}
