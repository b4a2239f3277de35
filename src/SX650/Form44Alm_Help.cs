/*
 * Help dialog whose labels act as push buttons: pressing the left mouse button on the SET label
 * swaps its image, and releasing inside a label runs that label's action. The SET label closes the
 * dialog with OK, while two text labels each open another form modally and return here once it is
 * closed. The Click events are wired but empty, so every label action runs from MouseUp, which
 * lets a press dragged off the label end without effect. Hover and leave events on the buttons and
 * text labels are forwarded to helper methods.
 */
namespace SX650
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class Form44Alm_Help : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Button button1;
        private Button button2;
        private Container components;
        private bool f_now_error_check;

        public Form44Alm_Help()
        {
            this.InitializeComponent();
            this.InitializeComponent2();
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit Dispose (disposing true); the null
            // check covers a form whose components container was never created, as the layout
            // method here never assigns it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            base.SuspendLayout();
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(0x220, 0x108);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x48, 0x18);
            this.label1.TabIndex = 6;
            this.label1.Text = "SET";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Click += new EventHandler(this.label1_Click);
            this.label1.MouseUp += new MouseEventHandler(this.label1_MouseUp);
            this.label1.MouseDown += new MouseEventHandler(this.label1_MouseDown);
            this.label2.Location = new Point(0x18, 0x24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x58, 0x18);
            this.label2.TabIndex = 7;
            this.label2.Text = "label2";
            this.label3.Location = new Point(0x74, 0x24);
            this.label3.Name = "label3";
            this.label3.Size = new Size(380, 0x30);
            this.label3.TabIndex = 8;
            this.label3.Text = "label3";
            this.label3.Click += new EventHandler(this.label3_Click);
            this.label3.MouseUp += new MouseEventHandler(this.label3_MouseUp);
            this.label3.MouseMove += new MouseEventHandler(this.label3_MouseMove);
            this.label3.MouseLeave += new EventHandler(this.label3_MouseLeave);
            this.label4.Location = new Point(0x18, 0x68);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x58, 0x18);
            this.label4.TabIndex = 9;
            this.label4.Text = "label4";
            this.label5.Location = new Point(0x74, 0x68);
            this.label5.Name = "label5";
            this.label5.Size = new Size(380, 0x48);
            this.label5.TabIndex = 10;
            this.label5.Text = "label5";
            this.label5.Click += new EventHandler(this.label5_Click);
            this.label5.MouseUp += new MouseEventHandler(this.label5_MouseUp);
            this.label5.MouseMove += new MouseEventHandler(this.label5_MouseMove);
            this.label5.MouseLeave += new EventHandler(this.label5_MouseLeave);
            this.label6.Location = new Point(0x18, 200);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x58, 0x18);
            this.label6.TabIndex = 11;
            this.label6.Text = "label6";
            this.label7.Location = new Point(0x74, 0xcc);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x1f8, 0x30);
            this.label7.TabIndex = 12;
            this.label7.Text = "label7";
            this.label7.Click += new EventHandler(this.label7_Click);
            this.label7.MouseUp += new MouseEventHandler(this.label7_MouseUp);
            this.label7.MouseMove += new MouseEventHandler(this.label7_MouseMove);
            this.label7.MouseLeave += new EventHandler(this.label7_MouseLeave);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(120, 0x20);
            this.button1.Name = "button1";
            this.button1.Size = new Size(500, 0x2c);
            this.button1.TabIndex = 13;
            this.button1.Text = "button1";
            this.button1.TextAlign = ContentAlignment.MiddleLeft;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button1.MouseMove += new MouseEventHandler(this.button1_MouseMove);
            this.button1.MouseLeave += new EventHandler(this.button1_MouseLeave);
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Location = new Point(120, 0x60);
            this.button2.Name = "button2";
            this.button2.Size = new Size(500, 0x4c);
            this.button2.TabIndex = 14;
            this.button2.Text = "button2";
            this.button2.TextAlign = ContentAlignment.MiddleLeft;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button2.MouseMove += new MouseEventHandler(this.button2_MouseMove);
            this.button2.MouseLeave += new EventHandler(this.button2_MouseLeave);
            this.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(0x27c, 0x12d);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Name = "Form44Alm_Help";
            this.Text = "Form44Alm_Help";
            base.Load += new EventHandler(this.Form44Alm_Help_Load);
            base.ResumeLayout(false);
        }

        private void label1_Click2()
        {
            // Assigning DialogResult closes the form when it was opened with ShowDialog and hands
            // OK back to the caller.
            base.DialogResult = DialogResult.OK;
        }

        private void label3_Click2()
        {
            // The using block disposes the child form after ShowDialog returns, because a form
            // shown modally is not disposed automatically when it closes.
            using (Form442AlmTmon form = new Form442AlmTmon())
            {
                form.ShowDialog();
            }
        }

        private void label5_Click2()
        {
            // Same pattern as the previous label: the caller waits here until the child form
            // closes, then the form is disposed.
            using (Form443AlmSchd form = new Form443AlmSchd())
            {
                form.ShowDialog();
            }
        }

        private void label7_Click2()
        {
        }

        private void label7_MouseMove2()
        {
        }

        private void button1_Click2()
        {
        }

        private void button2_Click2()
        {
        }

        private void button2_MouseLeave(object sender, EventArgs e)
        {
            this.button2_MouseLeave2();
        }

        private void button2_MouseMove(object sender, MouseEventArgs e)
        {
            this.button2_MouseMove2();
        }

        private void Form44Alm_Help_Load(object sender, EventArgs e)
        {
            this.Form44Alm_Help_Load2();
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }

        private void label5_Click(object sender, EventArgs e)
        {
        }

        private void label7_Click(object sender, EventArgs e)
        {
        }

        private void label3_MouseMove(object sender, MouseEventArgs e)
        {
            this.label3_MouseMove2();
        }

        private void label3_MouseLeave(object sender, EventArgs e)
        {
            this.label3_MouseLeave2();
        }

        private void label5_MouseLeave(object sender, EventArgs e)
        {
            this.label5_MouseLeave2();
        }

        private void label5_MouseMove(object sender, MouseEventArgs e)
        {
            this.label5_MouseMove2();
        }

        private void label7_MouseLeave(object sender, EventArgs e)
        {
            this.label7_MouseLeave2();
        }

        private void label7_MouseMove(object sender, MouseEventArgs e)
        {
            this.label7_MouseMove2();
        }

        /// <summary>
        /// Left empty so that the SET action runs only from label1_MouseUp, where the release
        /// position can be checked.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button shows the pressed image (index 1); other buttons leave the
            // label unchanged.
            if (e.Button == MouseButtons.Left)
            {
                this.label1.ImageIndex = 1;
            }
        }

        private void label1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.label1.ImageIndex = 0;
                // Runs the action only when the release point, given in label coordinates, is
                // still inside the label; e.g. the SET label is 72 by 24 pixels, so pressing on it
                // and releasing at X 82 restores the image but leaves the dialog open.
                if (this.label1.ClientRectangle.Contains(new Point(e.X, e.Y)))
                {
                    this.label1_Click2();
                }
            }
        }

        private void label3_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same release test as the SET label but without a pressed image; a left release
                // inside opens the first child form.
                if (this.label3.ClientRectangle.Contains(new Point(e.X, e.Y)))
                {
                    this.label3_Click2();
                }
            }
        }

        private void label5_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.label5.ClientRectangle.Contains(new Point(e.X, e.Y)))
                {
                    this.label5_Click2();
                }
            }
        }

        private void label7_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A release inside this label calls label7_Click2, which does nothing, so the
                // press has no visible effect.
                if (this.label7.ClientRectangle.Contains(new Point(e.X, e.Y)))
                {
                    this.label7_Click2();
                }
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

        private void button1_MouseLeave(object sender, EventArgs e)
        {
            this.button1_MouseLeave2();
        }

        private void button1_MouseMove(object sender, MouseEventArgs e)
        {
            this.button1_MouseMove2();
        }
    }
}
