using System;
using System.IO;

namespace SX650
{
	/// <summary>
	/// The account settings that the program keeps in Profile.ini.
	/// </summary>
	public struct s_acount_ifo
	{
		/// <summary>The language index, 0 to 8, as Module.get_CultureInfo returns it.</summary>
		public byte bLanguage;

		/// <summary>The number n of the port COMn that the device link opens.</summary>
		public byte bComPort;
	}

	public partial class SetupProf
	{
		/// <summary>
		/// Loads the profile at infile. A file that is missing or loads no rows is made anew from
		/// the template through NgNewLoad.
		/// </summary>
		public SetupProf(string infile)
		{
			this.f_init = false;
			this.reboot = false;
			this.data = new string[100, 20];
			this.datafile = infile;
			FileStream fileStream = null;
			try
			{
				fileStream = new FileStream(this.datafile, FileMode.Open);
			}
			catch (Exception)
			{
			}
			if (fileStream == null || this.LoadData(fileStream) == 0)
			{
				this.NgNewLoad();
			}
			this.f_init = !this.reboot;
		}

		private void data_init()
		{
			this.data = new string[100, 20];
			this.myAcount.bLanguage = 0;
			this.myAcount.bComPort = 1;
		}

		private void lang_init()
		{
			this.myAcount.bLanguage = (byte)Module.get_CultureInfo();
		}

		/// <summary>
		/// One row per field: its name, then its value as two hex digits.
		/// </summary>
		private void Save_sx650admin_ifo()
		{
			this.Save_b("LANGUAGE", this.myAcount.bLanguage);
			this.Save_b("COMPORT", this.myAcount.bComPort);
		}

		private unsafe void Load_sx650admin_ifo()
		{
			fixed (s_acount_ifo* acount = &this.myAcount)
			{
				this.Load_b("LANGUAGE", &acount->bLanguage);
				this.Load_b("COMPORT", &acount->bComPort);
			}
		}

		private void Save_b(string name, byte src)
		{
			this.Inc_line_num();
			this.data[this.line_num, 0] = this.sLd_ss(this.data[this.line_num, 0], name);
			this.data[this.line_num, 1] = this.sLd_ss(this.data[this.line_num, 1], src.ToString("X2"));
		}

		/// <summary>
		/// Consumes the next row only when it holds the named field.
		/// </summary>
		private unsafe void Load_b(string name, byte* des)
		{
			if (this.data[this.line_num + 1, 0] == name)
			{
				this.Inc_line_num();
				this.sSt_b(des, this.data[this.line_num, 1]);
			}
		}
	}
}
