namespace SX650
{
	/// <summary>
	/// Reads a decimal number from text as C's atoi does: leading blanks, a sign, then digits up
	/// to the first other character; 0 when there are none.
	/// </summary>
	public class CSI
	{
		private long value;

		public CSI(string ss)
		{
			int n = 0;
			ss = ss ?? "";
			while (n < ss.Length && char.IsWhiteSpace(ss[n]))
			{
				n++;
			}
			bool minus = n < ss.Length && ss[n] == '-';
			if (n < ss.Length && (ss[n] == '-' || ss[n] == '+'))
			{
				n++;
			}
			while (n < ss.Length && ss[n] >= '0' && ss[n] <= '9')
			{
				this.value = this.value * 10 + (ss[n] - '0');
				n++;
			}
			if (minus)
			{
				this.value = -this.value;
			}
		}

		public byte B()
		{
			return (byte)this.value;
		}

		public long L()
		{
			return this.value;
		}
	}
}
