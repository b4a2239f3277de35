/*
 * Fills in the alarm help dialog's texts and images, sets its bounds against the main window when
 * it loads, and gives label3, label5, button1 and button2 a hand cursor and blue text while the
 * mouse is over them. Each MouseMove handler turns that look on through LinkLook and its
 * MouseLeave partner turns it off, so the two must stay paired or a control keeps the link look.
 */
namespace SX650
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Form44Alm_Help
    {
        /// <summary>
        /// The texts, and label1's SET look. button1 and button2 lie over the links label3 and
        /// label5, so they stay hidden for the links to be used.
        /// </summary>
        private unsafe void InitializeComponent2()
        {
            StrData str = Module.StrDataOf(Module.pStrData);
            this.Text = "Alarm help";
            this.label2.Text = "Timer";
            this.label3.Text = "An alarm that the timer raises. Click here to open the timer settings.";
            this.label4.Text = "Schedule";
            this.label5.Text = "An alarm that the schedule raises. Click here to open the schedule settings.";
            this.label6.Text = "Event";
            this.label7.Text = "An alarm that an event raises on the device.";
            this.button1.Visible = false;
            this.button2.Visible = false;
            // Index 0 is the first of imageList_button00's four pictures, p_set_bt00_off, the
            // normal SET look.
            this.label1.ImageList = str.imageList_button00;
            this.label1.ImageIndex = 0;
        }

        private unsafe void Form44Alm_Help_Load2()
        {
            // The new bounds come from Module.CalcCenter, given the main window's bounds, read
            // through the MainForm slot, and this dialog's own.
            base.Bounds = Module.CalcCenter(Module.MainFormOf(Module.pMainForm).Bounds, base.Bounds);
        }

        /// <summary>
        /// A control under the mouse looks like a link, and goes back when the mouse leaves.
        /// </summary>
        private void LinkLook(Control control, bool on)
        {
            control.Cursor = on ? Cursors.Hand : Cursors.Default;
            // Leaving sets Control.DefaultForeColor, not the colour the control had before the
            // mouse came.
            control.ForeColor = on ? Color.Blue : Control.DefaultForeColor;
        }

        private void label3_MouseMove2()
        {
            this.LinkLook(this.label3, true);
        }

        private void label3_MouseLeave2()
        {
            this.LinkLook(this.label3, false);
        }

        private void label5_MouseMove2()
        {
            this.LinkLook(this.label5, true);
        }

        private void label5_MouseLeave2()
        {
            this.LinkLook(this.label5, false);
        }

        private void label7_MouseLeave2()
        {
        }

        private void button1_MouseMove2()
        {
            this.LinkLook(this.button1, true);
        }

        private void button1_MouseLeave2()
        {
            this.LinkLook(this.button1, false);
        }

        private void button2_MouseMove2()
        {
            this.LinkLook(this.button2, true);
        }

        private void button2_MouseLeave2()
        {
            this.LinkLook(this.button2, false);
        }
    }
}
