/*
 * Stores one sequence as comma-separated rows in a Shift-JIS text file and reads it back, using
 * the string grid data as the go-between. save_exec lets Save_T_SEQ or Save_G_SEQ fill the grid
 * and then writes it; LoadData splits the file into the grid and hands it to Load_T_SEQ or
 * Load_G_SEQ. seq_mode picks the routine and seq_no is passed to it. line_num is the row cursor
 * these routines share, reset to -1 before each pass. Failures that leave nothing usable set
 * reboot.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using SX650;
using System.Runtime.CompilerServices;

namespace SX650
{
	public partial class SetupCsv
	{
		public SetupCsv(string infile, int mode, int no)
		{
			this.f_init = false;
			this.seq_mode = mode;
			this.seq_no = no;
			this.reboot = false;
			// Grid of up to 100 rows by 100 columns; a null cell marks where a row ends when
			// saving.
			this.data = new string[100, 100];
			this.datafile = infile;
		}

		public void save_exec()
		{
			this.line_num = -1;
			if (this.seq_mode == 0)
			{
				this.Save_T_SEQ(this.seq_no);
			}
			else
			{
				this.Save_G_SEQ(this.seq_no);
			}
			// Turns the last row index into a row count: if the save routine leaves line_num at 4,
			// rows 0 to 4 (five rows) are written.
			this.Inc_line_num();
			try
			{
				using (StreamWriter writer = new StreamWriter(new FileStream(this.datafile, FileMode.Create), Encoding.GetEncoding("Shift-JIS")))
				{
					for (int row = 0; row < this.line_num; row++)
					{
						string text = "";
						int col = 0;
						// A row whose cells are all null is written as an empty line.
						while (col < 100 && this.data[row, col] == null)
						{
							col++;
						}
						if (col != 100)
						{
							text = this.data[row, 0];
							col = 1;
							// Joining stops at the first null after column 0, so "A", "B", null
							// gives "A,B".
							while (col < 100 && this.data[row, col] != null)
							{
								text = text + "," + this.data[row, col];
								col++;
							}
						}
						writer.WriteLine(text);
					}
				}
			}
			catch (Exception)
			{
				// Any open or write error is reported only through reboot.
				this.reboot = true;
			}
		}

		public void load_exec()
		{
			FileStream fileStream = null;
			try
			{
				fileStream = new FileStream(this.datafile, FileMode.Open);
			}
			catch (Exception)
			{
				// A missing or locked file leaves data and reboot unchanged.
				return;
			}
			this.LoadData(fileStream);
		}

		private void NgNewLoad()
		{
			FileStream fileStream = null;
			bool copied = false;
			// The default file is the resource folder's Profile.ini beside the executable.
			string path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			path += "\\resource\\Profile.ini";
			try
			{
				System.IO.File.Copy(path, this.datafile, true);
				System.IO.File.SetAttributes(this.datafile, FileAttributes.Normal);
				copied = true;
			}
			catch (Exception)
			{
				// If the default can't be copied, built-in defaults are written to datafile
				// instead.
				this.data_init();
				this.save_exec();
			}
			try
			{
				fileStream = new FileStream(this.datafile, FileMode.Open);
			}
			catch (Exception)
			{
				this.reboot = true;
				return;
			}
			// A nonzero row count means success; a copied file is then saved again so it is
			// rewritten by the sequence save routine.
			if (this.LoadData(fileStream) != 0)
			{
				if (copied)
				{
					this.save_exec();
				}
				return;
			}
			this.reboot = true;
		}

		private int LoadData(FileStream fs)
		{
			int row = 0;
			// Only the first 100 lines are read; any further lines are ignored.
			string[] lines = new string[100];
			StreamReader reader = new StreamReader(fs, Encoding.GetEncoding("Shift-JIS"));
			int count = 0;
			do
			{
				lines[count] = reader.ReadLine();
				if (lines[count] == null)
				{
					break;
				}
				count++;
			}
			while (count < 100);
			reader.Close();
			this.line_num = count;
			if (0 < this.line_num)
			{
				do
				{
					int start = 0;
					int col = 0;
					// Empty lines leave the row's earlier cells in place; fields split on every
					// comma, so "1,,3" gives "1", "", "3".
					if (lines[row] != string.Empty)
					{
						while (col < 100)
						{
							int comma = lines[row].IndexOf(",", start);
							if (comma < 0)
							{
								this.data[row, col] = lines[row].Substring(start, lines[row].Length - start);
								break;
							}
							this.data[row, col] = lines[row].Substring(start, comma - start);
							start = comma + 1;
							col++;
						}
					}
					if (lines[row] == null)
					{
						break;
					}
					row++;
				}
				while (row < this.line_num);
			}
			this.read_num = row;
			this.line_num = -1;
			if (this.seq_mode == 0)
			{
				this.Load_T_SEQ(this.seq_no);
			}
			else
			{
				this.Load_G_SEQ(this.seq_no);
			}
			this.Inc_line_num();
			// Returns the row count reached by the load routine; NgNewLoad treats zero as failure.
			return this.line_num;
		}

		/// <summary>
		/// Copies the ASCII bytes of ss and adds two zero bytes, so des needs room for the length
		/// plus two; characters outside ASCII become '?'.
		/// </summary>
		private unsafe void sSt_u(byte* des, string ss)
		{
			ASCIIEncoding asciiencoding = new ASCIIEncoding();
			byte[] bytes = asciiencoding.GetBytes(ss);
			int byteCount = asciiencoding.GetByteCount(ss);
			int i = 0;
			if (0 < byteCount)
			{
				do
				{
					des[i] = bytes[i];
					i++;
				}
				while (i < byteCount);
			}
			des[i] = 0;
			des[i + 1] = 0;
		}

		private unsafe void sSt_b(byte* des, string ss)
		{
			CSI csi = new CSI(ss);
			*des = csi.B();
		}

		/// <summary>
		/// Blank or single-space input stores -1; non-numeric text stores 0 and sets f_error;
		/// otherwise the value read through CSI is stored.
		/// </summary>
		private unsafe void sSt_de(int* des, string ss)
		{
			if (string.Compare(ss, "") == 0)
			{
				*des = -1;
				return;
			}
			if (string.Compare(ss, " ") == 0)
			{
				*des = -1;
				return;
			}
			if (!Module.CheckStringNum(ss))
			{
				*des = 0;
				this.f_error = true;
				return;
			}
			CSI csi = new CSI(ss);
			*des = (int)csi.L();
		}

		private void sSt_ss(string des, string ss)
		{
		}

		/// <summary>
		/// des is ignored here and in the other sLd_ helpers; each returns src as text.
		/// </summary>
		private string sLd_ss(string des, string src)
		{
			return string.Concat(new string[]
			{
				src
			});
		}

		private string sLd_de(string des, int src)
		{
			return string.Concat(new string[]
			{
				string.Format("{0}", src)
			});
		}

		private unsafe string sLd_c(string des, byte* src)
		{
			return string.Concat(new string[]
			{
				new string((sbyte*)src)
			});
		}

		private string sLd_b(string des, byte src)
		{
			return string.Concat(new string[]
			{
				string.Format("{0}", src)
			});
		}

		/// <summary>
		/// Wraps the cursor back to 0 once it reaches 10000.
		/// </summary>
		private void Inc_line_num()
		{
			this.line_num++;
			if (this.line_num >= 10000)
			{
				this.line_num = 0;
			}
		}

		public bool reboot;

		private string datafile;

		private string[,] data;

		private int line_num;

		private int read_num;

		private bool f_init;

		private int seq_mode;

		private int seq_no;

		private bool f_error;
	}
}
