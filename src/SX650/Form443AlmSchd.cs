namespace SX650
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The alarm schedule dialog that the alarm help opens. Nothing in the program says what it
    /// holds: it is a titled dialog that opens and closes.
    /// </summary>
    public class Form443AlmSchd : Form
    {
        public Form443AlmSchd()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            base.ClientSize = new Size(0x130, 0x60);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "Form443AlmSchd";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Alarm schedule";
        }
    }
}
