namespace SX650
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The alarm timer dialog that the alarm help opens. Nothing in the program says what it
    /// holds: it is a titled dialog that opens and closes.
    /// </summary>
    public class Form442AlmTmon : Form
    {
        public Form442AlmTmon()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            base.ClientSize = new Size(0x130, 0x60);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "Form442AlmTmon";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Alarm timer";
        }
    }
}
