namespace SX650
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            MainForm form = Program.Start(Path.GetDirectoryName(Application.ExecutablePath));
            if (form != null)
            {
                Application.Run(form);
            }
            Program.End();
        }

        /// <summary>
        /// Creates the profile over Profile.ini in dir, StrData, the setup block (zero until a
        /// receive fills it) and the main window, each kept in Module's slots. Returns null when
        /// the profile asks for a restart: SetupProf has told the user why.
        /// </summary>
        internal static unsafe MainForm Start(string dir)
        {
            Module.pSetupProf = Module.SetupProfHandleInit((SetupProfSlot*)Marshal.AllocHGlobal(sizeof(SetupProfSlot)));
            Module.pStrData = Module.StrDataHandleInit((StrDataSlot*)Marshal.AllocHGlobal(sizeof(StrDataSlot)));
            Module.pMainForm = Module.MainFormHandleInit((MainFormSlot*)Marshal.AllocHGlobal(sizeof(MainFormSlot)));
            SetupProf prof = new SetupProf(Path.Combine(dir, "Profile.ini"));
            Module.SetupProfHandleAssign(Module.pSetupProf, prof);
            if (prof.reboot)
            {
                return null;
            }
            Module.StrDataHandleAssign(Module.pStrData, new StrData());
            Module.pSetup = (__setup_ifo*)Marshal.AllocHGlobal(sizeof(__setup_ifo));
            Marshal.Copy(new byte[sizeof(__setup_ifo)], 0, (IntPtr)Module.pSetup, sizeof(__setup_ifo));
            MainForm form = new MainForm();
            Module.MainFormHandleAssign(Module.pMainForm, form);
            return form;
        }

        private static unsafe void End()
        {
            Module.SetupProfHandleFree(Module.pSetupProf);
            Module.StrDataHandleFree(Module.pStrData);
            Module.MainFormHandleFree(Module.pMainForm);
            Marshal.FreeHGlobal((IntPtr)Module.pSetupProf);
            Marshal.FreeHGlobal((IntPtr)Module.pStrData);
            Marshal.FreeHGlobal((IntPtr)Module.pMainForm);
            Marshal.FreeHGlobal((IntPtr)Module.pSetup);
        }
    }
}
