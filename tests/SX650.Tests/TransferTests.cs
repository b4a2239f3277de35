using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SX650.Tests
{
	/// <summary>
	/// The transfer dialog over the kernel32 and device stand-ins, on the profile's port COM1.
	/// </summary>
	public unsafe class TransferTests : IDisposable
	{
		private readonly List<Process> devices = new List<Process>();
		private readonly string dir = App.NewDir();

		public TransferTests()
		{
			Assert.NotNull(App.Main);
			Assert.Equal(1, Module.SetupProfOf(Module.pSetupProf).myAcount.bComPort);
		}

		public void Dispose()
		{
			foreach (Process device in this.devices)
			{
				device.Kill();
				device.WaitForExit();
			}
		}

		/// <summary>Starts the device stand-in and points COM1 at it.</summary>
		private Process Device(string file, string size)
		{
			string link = Path.Combine(this.dir, "com" + this.devices.Count);
			string exe = Path.Combine(Path.GetDirectoryName(typeof(RS_Comm).Assembly.Location), "sx650dev");
			Process device = Process.Start(new ProcessStartInfo(exe, link + " " + file + " " + size) { UseShellExecute = false });
			this.devices.Add(device);
			for (int k = 0; k < 100 && !File.Exists(link); k++)
			{
				Thread.Sleep(50);
			}
			Environment.SetEnvironmentVariable("COM1", link);
			return device;
		}

		[Fact]
		public void SendThenReceiveGivesTheBlockBack()
		{
			string file = Path.Combine(this.dir, "device.bin");
			int size = sizeof(__setup_ifo);
			this.Device(file, size.ToString());
			byte[] sent = new byte[size];
			new Random(6).NextBytes(sent);
			Marshal.Copy(sent, 0, (IntPtr)Module.pSetup, size);
			Assert.Equal(DialogResult.OK, App.ShowDialog(new Form80LodingEX(0)));
			Assert.Equal("The transfer is complete.", App.LastMessage);
			byte[] stored = File.ReadAllBytes(file);
			fixed (byte* p = stored)
			{
				Module.BigendProg((__setup_ifo*)p);
			}
			Assert.Equal(sent, stored);
			Marshal.Copy(new byte[size], 0, (IntPtr)Module.pSetup, size);
			Assert.Equal(DialogResult.OK, App.ShowDialog(new Form80LodingEX(1)));
			byte[] received = new byte[size];
			Marshal.Copy((IntPtr)Module.pSetup, received, 0, size);
			Assert.Equal(sent, received);
		}

		[Fact]
		public void LinkFailures()
		{
			// No device on the port.
			Environment.SetEnvironmentVariable("COM1", Path.Combine(this.dir, "none"));
			Assert.Equal(DialogResult.Cancel, App.ShowDialog(new Form80LodingEX(1)));
			Assert.Equal("Cannot open the link to the device.", App.LastMessage);
			// A device whose block has another length refuses the send, and its reply to a
			// receive is broken.
			Process device = this.Device(Path.Combine(this.dir, "small.bin"), "100");
			Assert.Equal(DialogResult.Cancel, App.ShowDialog(new Form80LodingEX(0)));
			Assert.True(Module.fReqNGend);
			Assert.Equal("The device refused the setup (NG).", App.LastMessage);
			Assert.False(File.Exists(Path.Combine(this.dir, "small.bin")));
			Assert.Equal(DialogResult.Cancel, App.ShowDialog(new Form80LodingEX(1)));
			Assert.Equal("The device's reply is broken.", App.LastMessage);
			// A device that has stopped answering.
			Process.Start("kill", "-STOP " + device.Id).WaitForExit();
			Assert.Equal(DialogResult.Cancel, App.ShowDialog(new Form80LodingEX(1)));
			Assert.Equal("The device does not answer.", App.LastMessage);
			// A click on CANCEL, where the dialog shows it, ends that wait with no message.
			Form80LodingEX form = new Form80LodingEX(1);
			Assert.Equal(DialogResult.Cancel, App.ShowDialog(form, () =>
			{
				Control cancel = form.GetChildAtPoint(new Point(180, 147));
				App.MouseUp(cancel, 180 - cancel.Left, 147 - cancel.Top);
			}));
			Assert.Null(App.LastMessage);
		}
	}
}
