/*
 * Saves and loads the admin profile as comma-separated rows of up to 20 fields, with the string
 * grid data between the file and Save_sx650admin_ifo or Load_sx650admin_ifo. Both passes start
 * line_num at -1 and turn it into a row count with Inc_line_num. NgNewLoad replaces the file with
 * the default from the resource folder, or with built-in defaults when the copy fails, and then
 * loads it. Any failure shows a message box and sets reboot.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;


namespace SX650
{
	public partial class SetupProf
	{

		public bool CheckInit()
		{
			return this.f_init;
		}

		public void save_exec()
		{
			this.line_num = -1;
			this.Save_sx650admin_ifo();
			this.Inc_line_num();
			try
			{
				// A StreamWriter given no encoding writes UTF-8, unlike the Shift-JIS of SetupCsv.
				using (StreamWriter writer = new StreamWriter(new FileStream(this.datafile, FileMode.Create)))
				{
					for (int row = 0; row < this.line_num; row++)
					{
						string text = "";
						int col = 0;
						while (col < 20 && this.data[row, col] == null)
						{
							col++;
						}
						if (col != 20)
						{
							text = this.data[row, 0];
							col = 1;
							while (col < 20 && this.data[row, col] != null)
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
				// The user is told of the failure and reboot is set.
				MessageBox.Show("Cannot save the \"Profile.ini\".   ", "Error");
				this.reboot = true;
			}
		}

		private void NgNewLoad()
		{
			FileStream fileStream = null;
			bool copied = false;
			// The existing profile is removed before the default is copied over it.
			System.IO.File.Delete(this.datafile);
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
				this.data_init();
				this.save_exec();
			}
			try
			{
				fileStream = new FileStream(this.datafile, FileMode.Open);
			}
			catch (Exception)
			{
				MessageBox.Show("Cannot load the \"profile.ini\".   ", "Error");
				this.reboot = true;
				return;
			}
			// After the copied default loads, lang_init runs before the profile is saved again.
			if (this.LoadData(fileStream) != 0)
			{
				if (copied)
				{
					this.lang_init();
					this.save_exec();
				}
				return;
			}
			// A load with zero rows is fatal: the user is asked to reinstall and reboot is set.
			MessageBox.Show("Cannot start the application. Please reinstall.", "Application Startup Error");
			this.reboot = true;
		}

		private int LoadData(FileStream fs)
		{
			int row = 0;
			// At most 100 lines are read; empty lines leave the row's earlier cells untouched.
			string[] lines = new string[100];
			StreamReader reader = new StreamReader(fs);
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
					if (lines[row] != string.Empty)
					{
						// Once 20 fields are stored the loop ends and the rest of the line is
						// dropped.
						while (col < 20)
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
			this.line_num = -1;
			this.Load_sx650admin_ifo();
			this.Inc_line_num();
			return this.line_num;
		}

		/// <summary>
		/// Copies ASCII bytes and adds two zero bytes; des needs room for the length plus two.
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

		/// <summary>
		/// Parses two uppercase hex digits: for "3F", '3' gives 3 and 'F' (70-55) gives 15, so
		/// (3&lt;&lt;4)+15 = 63. Null or any length other than two stores 0.
		/// </summary>
		private unsafe void sSt_b(byte* des, string ss)
		{
			if (ss == null || ss.Length != 2)
			{
				*des = 0;
				return;
			}
			byte nibble;
			if ((byte)ss[0] <= 57)
			{
				nibble = (byte)((byte)ss[0] - 48);
			}
			else
			{
				nibble = (byte)((byte)ss[0] - 55);
			}
			*des = (byte)(nibble << 4);
			if ((byte)ss[1] <= 57)
			{
				nibble = (byte)((byte)ss[1] - 48);
			}
			else
			{
				nibble = (byte)((byte)ss[1] - 55);
			}
			*des = (byte)(*des + nibble);
		}

		private string sLd_ss(string des, string src)
		{
			return string.Concat(new string[]
			{
				src
			});
		}

		private unsafe string sLd_c(string des, byte* src)
		{
			return string.Concat(new string[]
			{
				new string((sbyte*)src)
			});
		}

		/// <summary>
		/// Reads src as null-terminated UTF-16 characters, two bytes each.
		/// </summary>
		private unsafe string sLd_u(string des, byte* src)
		{
			return string.Concat(new string[]
			{
				new string((char*)src)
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

		public s_acount_ifo myAcount;

		/// <summary>
		/// Set when the profile can't be saved or loaded, for callers to check.
		/// </summary>
		public bool reboot;

		private string datafile;

		private string[,] data;

		private int line_num;

		private bool f_init;
	}
}
