/*
 * Modal progress dialog that polls a communication object on a timer until it reports an end code,
 * then shows a message and closes with OK or Cancel. Each tick stops the timer and reads the
 * status from tComm, then either advances the progress bar and restarts the timer, or tears down
 * the link and sets the dialog result. Progress comes from CheckRxLen in mode 1 or from a fixed
 * step per tick in mode 0. The CANCEL label, the Escape key and closing the form all stop the
 * timer, stop and join the thread and dispose tComm, in that order.
 */
namespace SX650
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form80LodingEX : Form
    {
        private Label label1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private System.Windows.Forms.Timer timer1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ProgressBar progressBar1;
        private ToolTip toolTip1;
        private IContainer components;
        private int image_count;
        private RS_Comm tComm;
        private Thread tThrd;
        private int prog_no;
        private int mode_no;
        private int progres;
        private int progresInc;
        private string ss1;
        private string ss2;
        private bool f_end;

        /// <summary>
        /// tComm and tThrd start null so every teardown path skips the link until one is assigned;
        /// mode is stored before the layout runs.
        /// </summary>
        public Form80LodingEX(int mode)
        {
            this.tComm = null;
            this.tThrd = null;
            this.mode_no = mode;
            this.InitializeComponent();
            this.InitializeComponent2();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ResourceManager manager = new ResourceManager(typeof(Form80LodingEX));
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.progressBar1 = new ProgressBar();
            this.toolTip1 = new ToolTip(this.components);
            base.SuspendLayout();
            this.label1.Location = new Point(120, 0x2c);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x72, 11);
            this.label1.TabIndex = 2;
            this.pictureBox1.Image = (Image) manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0x44, 0x1c);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(40, 40);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox2.Image = (Image) manager.GetObject("pictureBox2.Image");
            this.pictureBox2.Location = new Point(0xf8, 0x20);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(40, 0x1c);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.label2.Location = new Point(0x18, 0x58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x130, 0x18);
            this.label2.TabIndex = 3;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(0x90, 0x88);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x48, 0x16);
            this.label3.TabIndex = 4;
            this.label3.Text = "CANCEL";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.Click += new EventHandler(this.label3_Click);
            this.label3.MouseUp += new MouseEventHandler(this.label3_MouseUp);
            this.label3.MouseDown += new MouseEventHandler(this.label3_MouseDown);
            this.label4.Location = new Point(0x18, 0x88);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x130, 20);
            this.label4.TabIndex = 5;
            this.progressBar1.Location = new Point(0x18, 0x74);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(0x130, 12);
            this.progressBar1.TabIndex = 8;
            this.toolTip1.AutoPopDelay = 0x7fff;
            this.toolTip1.InitialDelay = 50;
            this.toolTip1.ReshowDelay = 50;
            base.AutoScale = false;
            this.AutoScaleBaseSize = new Size(5, 12);
            base.ClientSize = new Size(350, 0x9f);
            base.Controls.Add(this.progressBar1);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "Form80LodingEX";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Form80LodingEX";
            base.KeyDown += new KeyEventHandler(this.Form80LodingEX_KeyDown);
            base.Load += new EventHandler(this.Form80LodingEX_Load);
            base.Closed += new EventHandler(this.Form80LodingEX_Closed);
            base.ResumeLayout(false);
        }

        private void timer1_Tick2()
        {
            // f_end is set once the form has closed, so a tick still queued after teardown returns
            // without touching tComm or the controls.
            if (f_end)
            {
                return;
            }
            // Stopping first keeps a slow status check from letting ticks pile up; only the
            // keep-polling path below restarts the timer.
            timer1.Stop();

            int iRet;
            if( tComm == null )
            {
                // With no link there is nothing to poll, so code 7 goes straight to the message
                // and Cancel at the end of the method.
                iRet = 7;
            }
            else
            {
                iRet = tComm.CheckEnd();
                // Code 3 finishes the dialog only when NextStart returns true; otherwise it falls
                // through to the branch below and polling continues.
                if (iRet == 3 && NextStart())
                {
                    // Module.fReqNGend turns this finish into code 6, so the message changes and
                    // the dialog closes with Cancel instead of OK.
                    if (Module.fReqNGend)
                    {
                        iRet = 6;
                    }
                    MessDisplay(iRet);
                    if (iRet == 3)
                    {
                        label3_Click2(true);
                    }
                    else
                    {
                        label3_Click2(false);
                    }
                    return;
                }
                if (iRet <= 3)
                {
                    if (mode_no == 1)
                    {
                        // Mode 1 shows the CheckRxLen value directly; a mode other than 0 or 1
                        // leaves progres unchanged.
                        progres = tComm.CheckRxLen();
                    }
                    else if (mode_no == 0)
                    {
                        progres += progresInc;
                    }
                    // Clamping to Maximum - 1 keeps the bar short of full while polling goes on;
                    // e.g. with Maximum 100 a value of 120 is shown as 99.
                    if (progres >= this.progressBar1.Maximum - 1)
                    {
                        progres = this.progressBar1.Maximum - 1;
                    }
                    this.progressBar1.Value = progres;
                    // Remaining steps divided by the step size, then halved; e.g. Maximum 100,
                    // progres 40 and progresInc 5 give 60 / 5 / 2 = 6, which is only written to
                    // the debug output.
                    int secondsLeft = (this.progressBar1.Maximum - progres) / progresInc / 2;
                    Debug.WriteLine(string.Format("残り {0} 秒", secondsLeft));
                    // image_count cycles 0 to 4, stepping label1's image once per tick as a busy
                    // animation.
                    this.image_count++;
                    this.image_count %= 5;
                    this.label1.ImageIndex = this.image_count;
                    timer1.Start();
                    return;
                }
            }
            // Codes above 3, and code 7 when there is no link, end here: the message for the code
            // is shown and the dialog closes with Cancel.
            this.MessDisplay(iRet);
            this.label3_Click2(false);
        }

        /// <summary>
        /// The timer stops first so no tick polls tComm during teardown. Stop and Join let the
        /// worker thread finish before Dispose. tThrd must be set whenever tComm is. Nulling tComm
        /// lets the close handler skip a second teardown.
        /// </summary>
        private void label3_Click2(bool ok)
        {
            this.timer1.Stop();
            if (this.tComm != null)
            {
                this.tComm.Stop();
                this.tThrd.Join();
                this.tComm.Dispose();
                this.tComm = null;
            }
            // Setting DialogResult closes the modal dialog; ok is true only on the finished-step
            // path in the tick handler.
            if (!ok)
            {
                base.DialogResult = DialogResult.Cancel;
            }
            else
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        private void Form80LodingEX_Closed2()
        {
            this.timer1.Stop();
            // After a cancel or finish, tComm is already null here, so closing only stops the
            // timer again and skips a second Join and Dispose.
            if (this.tComm != null)
            {
                this.tComm.Stop();
                this.tThrd.Join();
                this.tComm.Dispose();
                this.tComm = null;
            }
            // Marks the form closed after teardown so any later tick returns at once.
            this.f_end = true;
            Module.zSetProcessWorkingSetSize();
        }

        private void Form80LodingEX_Load(object sender, EventArgs e)
        {
            this.Form80LodingEX_Load2();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1_Tick2();
        }

        private void label3_MouseDown(object sender, MouseEventArgs e)
        {
            // Unlike the help dialog's SET label, any mouse button shows the pressed image here,
            // and a release of any button inside the label cancels.
            this.label3.ImageIndex = 1;
        }

        private void label3_MouseUp(object sender, MouseEventArgs e)
        {
            this.label3.ImageIndex = 0;
            if (this.label3.ClientRectangle.Contains(new Point(e.X, e.Y)))
            {
                this.label3_Click2(false);
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }

        private void Form80LodingEX_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels exactly as a release on the CANCEL label does.
            if (e.KeyCode == Keys.Escape)
            {
                this.label3_Click2(false);
            }
        }

        private void Form80LodingEX_Closed(object sender, EventArgs e)
        {
            this.Form80LodingEX_Closed2();
        }
    }
}
