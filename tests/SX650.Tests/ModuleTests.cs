/*
 * Checks Module's free-standing helpers against fixed inputs and expected outputs. These cover
 * byte swapping of single values and of the whole setup block, calendar and minute arithmetic,
 * five-minute slot numbering, text formatting and copying into byte buffers, key filtering,
 * rectangle centring and the culture lookup.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SX650.Tests
{
	public unsafe class ModuleTests
	{
		[Fact]
		public void ByteOrder()
		{
			uint dw = 0x11223344;
			ushort w = 0x1234;
			// DW_bigend and W_bigend reverse the bytes in place, so 0x11223344 reads back as
			// 0x44332211.
			Module.DW_bigend(&dw);
			Module.W_bigend(&w);
			Assert.Equal(0x44332211u, dw);
			Assert.Equal((ushort)0x3412, w);
			byte[] block = new byte[sizeof(__setup_ifo)];
			new Random(1).NextBytes(block);
			byte[] before = (byte[])block.Clone();
			// BigendProg swaps the block's fields in place. Byte 19 should move to 16, a four-byte
			// field, and byte 190803 to 190802, a two-byte one. A second call restores every byte.
			fixed (byte* p = block)
			{
				Module.BigendProg((__setup_ifo*)p);
				Assert.Equal(before[19], p[16]);
				Assert.Equal(before[190803], p[190802]);
				Module.BigendProg((__setup_ifo*)p);
			}
			Assert.Equal(before, block);
		}

		[Fact]
		public void Calendar()
		{
			// Weekdays count from Sunday as 0: 14 Dec 2026 is a Monday and 29 Feb 2024 is a
			// Thursday.
			Assert.Equal(1, Module.CalcWeek(2026, 12, 14));
			Assert.Equal(4, Module.CalcWeek(2024, 2, 29));
			// February follows the Gregorian leap rule, so 1900 has 28 days and 2000 has 29.
			Assert.Equal(29, Module.CalcDayNum(2024, 2));
			Assert.Equal(28, Module.CalcDayNum(2023, 2));
			Assert.Equal(28, Module.CalcDayNum(1900, 2));
			Assert.Equal(29, Module.CalcDayNum(2000, 2));
			Assert.Equal(30, Module.CalcDayNum(2023, 4));
			// Counts minutes from 1 January to the date's midnight. 2 March 2023 is 60 days in,
			// and 60 × 1440 = 86400; in 2024 the leap day makes it 61 × 1440 = 87840. A day past
			// the month's end gives the same result as the month's last day, and month 0 gives 0.
			Assert.Equal(86400, Module.CalcTimeConv(2023, 3, 2));
			Assert.Equal(87840, Module.CalcTimeConv(2024, 3, 2));
			Assert.Equal(Module.CalcTimeConv(2023, 2, 28), Module.CalcTimeConv(2023, 2, 31));
			Assert.Equal(0, Module.CalcTimeConv(2023, 0, 5));
			// The result is one bit per weekday, 1 << weekday; 600 minutes into a Monday still
			// gives bit 1.
			Assert.Equal(1 << 1, Module.CalcWeekfromMinute(2026, Module.CalcTimeConv(2026, 12, 14) + 600));
			Assert.Equal(1 << 4, Module.CalcWeekfromMinute(2024, Module.CalcTimeConv(2024, 2, 29)));
			Assert.Equal(1 << Module.CalcWeek(2023, 1, 1), Module.CalcWeekfromMinute(2023, 0));
			__s_zDate n = new __s_zDate { start = 0, end = 10 };
			__s_zDate x = new __s_zDate { start = 5, end = 15 };
			__s_zDate inside = new __s_zDate { start = 7, end = 8 };
			__s_zDate after = new __s_zDate { start = 20, end = 30 };
			__s_zDate apart = new __s_zDate { start = 11, end = 15 };
			// The third range lies inside both 0..10 and 5..15, in either order. A range past
			// both, or first two ranges that do not meet, gives false.
			Assert.True(Module.CheckTimeChoufuku(&n, &x, &inside));
			Assert.True(Module.CheckTimeChoufuku(&x, &n, &inside));
			Assert.False(Module.CheckTimeChoufuku(&n, &x, &after));
			Assert.False(Module.CheckTimeChoufuku(&n, &apart, &inside));
		}

		[Fact]
		public void TimeSlots()
		{
			// Slots are five minutes wide: 13:47 is 13 × 12 + 47 / 5 = 165, and 23:59 is 287, the
			// last of 288.
			Assert.Equal(165, Module.CNV_TIME(13, 47));
			Assert.Equal(287, Module.CNV_TIME(23, 59));
			// Seconds are divided by 300 and truncated, so 299 s is still slot 0.
			Assert.Equal(12, Module.CNV_SEC(3600));
			Assert.Equal(0, Module.CNV_SEC(299));
		}

		[Fact]
		public void Text()
		{
			Assert.Equal("07", Module.time_box(7));
			Assert.Equal("23", Module.time_box(23));
			Assert.Equal("", Module._zr_box(0));
			Assert.Equal("-3", Module._zr_box(-3));
			// With a count of 64, indexes are clamped into 0..63.
			Assert.Equal(0, Module.zIndex(-1, 64));
			Assert.Equal(63, Module.zIndex(64, 64));
			Assert.Equal(5, Module.zIndex(5, 64));
			sbyte[] buf = { 1, 1, 1, 1, 1, 1, 1, 1 };
			fixed (sbyte* p = buf)
			{
				// The text lands as two-byte units: A and B, then a zero unit; the last two bytes
				// stay as they were.
				Module.ssCharCopy(p, "ABC", 4);
				Assert.Equal(new sbyte[] { 65, 0, 66, 0, 0, 0, 1, 1 }, buf);
				Module.ssByteCopy(p, "xyz", 2);
				Assert.Equal(new sbyte[] { 120, 121, 0, 0, 0, 0, 1, 1 }, buf);
			}
			// Digits and backspace pass, while a letter is marked handled, so the text box drops
			// it.
			foreach (char key in "5a\b")
			{
				KeyPressEventArgs e = new KeyPressEventArgs(key);
				Module.textBox_KeyPress_all(null, e);
				Assert.Equal(key == 'a', e.Handled);
			}
		}

		[Fact]
		public void CalcCenter()
		{
			// The small rectangle is centred in the large one: 100 + (400 − 200) / 2 = 200 across,
			// and 100 + (300 − 100) / 2 = 200 down.
			Assert.Equal(new Rectangle(200, 200, 200, 100), Module.CalcCenter(new Rectangle(100, 100, 400, 300), new Rectangle(0, 0, 200, 100)));
		}

		[Fact]
		public void CultureInfoIndex()
		{
			CultureInfo before = Thread.CurrentThread.CurrentCulture;
			int[] found = new int[4];
			string[] names = { "en-US", "ja-JP", "en-GB", "ko-KR" };
			try
			{
				for (int k = 0; k < names.Length; k++)
				{
					Thread.CurrentThread.CurrentCulture = new CultureInfo(names[k]);
					found[k] = Module.get_CultureInfo();
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = before;
			}
			// ko-KR gives 0, the same index as en-US.
			Assert.Equal(new[] { 0, 1, 8, 0 }, found);
		}
	}
}
