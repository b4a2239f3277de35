/*
 * Builds the main window: buttons to receive from or send to the device, open the alarm help, and
 * save or load one sequence as CSV, with a combo box for the sequence kind and a text box for its
 * number. Each Click handler only forwards to its matching Click2 method. Receive and send open
 * Form80LodingEX with mode 1 or 0. Both CSV buttons go through CsvExec with a save or open dialog.
 */
namespace SX650
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The main window: the place each job is reached from.
    /// </summary>
    public class MainForm : Form
    {
        private Button button1;
        private Button button2;
        private Button button3;
        private Label label1;
        private ComboBox comboBox1;
        private Label label2;
        private TextBox textBox1;
        private Button button4;
        private Button button5;

        public MainForm()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.button4 = new Button();
            this.button5 = new Button();
            base.SuspendLayout();
            this.button1.Location = new Point(0x18, 0x18);
            this.button1.Size = new Size(0x90, 0x18);
            this.button1.Text = "Receive from device";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(0xb0, 0x18);
            this.button2.Size = new Size(0x90, 0x18);
            this.button2.Text = "Send to device";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Location = new Point(0x148, 0x18);
            this.button3.Size = new Size(0x60, 0x18);
            this.button3.Text = "Alarm help";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.label1.Location = new Point(0x18, 0x4c);
            this.label1.Size = new Size(0x60, 0x18);
            this.label1.Text = "Sequence";
            this.comboBox1.Location = new Point(0x78, 0x48);
            this.comboBox1.Size = new Size(0x70, 0x18);
            this.comboBox1.Items.AddRange(new object[] { "T sequence", "G sequence" });
            this.comboBox1.SelectedIndex = 0;
            this.comboBox1.KeyPress += new KeyPressEventHandler(Module.comboBox_KeyPress_all);
            this.label2.Location = new Point(0xf0, 0x4c);
            this.label2.Size = new Size(0x78, 0x18);
            this.label2.Text = "No. (T 1-64, G 1-32)";
            this.textBox1.Location = new Point(0x168, 0x48);
            this.textBox1.Size = new Size(0x28, 0x18);
            this.textBox1.Text = "1";
            this.textBox1.KeyPress += new KeyPressEventHandler(Module.textBox_KeyPress_all);
            this.button4.Location = new Point(0x78, 0x70);
            this.button4.Size = new Size(0x70, 0x18);
            this.button4.Text = "Save to CSV...";
            this.button4.Click += new EventHandler(this.button4_Click);
            this.button5.Location = new Point(0xf0, 0x70);
            this.button5.Size = new Size(0x70, 0x18);
            this.button5.Text = "Load from CSV...";
            this.button5.Click += new EventHandler(this.button5_Click);
            base.ClientSize = new Size(0x1c0, 0xa0);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button3);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.comboBox1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.button4);
            base.Controls.Add(this.button5);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.Name = "MainForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SX650";
            base.ResumeLayout(false);
        }

        private void button1_Click2()
        {
            // Mode 1 receives. ShowDialog keeps this window blocked until the transfer dialog
            // closes.
            new Form80LodingEX(1).ShowDialog(this);
        }

        private void button2_Click2()
        {
            // Mode 0 sends the program's setup block.
            new Form80LodingEX(0).ShowDialog(this);
        }

        private void button3_Click2()
        {
            new Form44Alm_Help().ShowDialog(this);
        }

        private void button4_Click2()
        {
            this.CsvExec(new SaveFileDialog(), true);
        }

        private void button5_Click2()
        {
            this.CsvExec(new OpenFileDialog(), false);
        }

        /// <summary>
        /// Saves or loads the chosen sequence at the path the dialog asks for. The window counts
        /// sequences from 1; SetupCsv takes them from 0.
        /// </summary>
        private void CsvExec(FileDialog dialog, bool save)
        {
            dialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // Index 0 is the T sequence (64 of them) and 1 is the G sequence (32), in the order
            // the items were added.
            int mode = this.comboBox1.SelectedIndex;
            int no;
            // When the parse fails, no stays 0, so zIndex gets -1.
            int.TryParse(this.textBox1.Text, out no);
            no = Module.zIndex(no - 1, (mode == 0) ? 64 : 32);
            // Shows the number actually used, counted from 1 again.
            this.textBox1.Text = (no + 1).ToString();
            SetupCsv csv = new SetupCsv(dialog.FileName, mode, no);
            if (save)
            {
                csv.save_exec();
            }
            else
            {
                csv.load_exec();
            }
            // Covers a failed save or load alike; only the message tells them apart.
            if (csv.reboot)
            {
                MessageBox.Show(save ? "Cannot save the sequence." : "Cannot load the sequence: the file holds a value that is not a number.", this.Text);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.button1_Click2();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.button2_Click2();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.button3_Click2();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.button4_Click2();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            this.button5_Click2();
        }
    }
}
