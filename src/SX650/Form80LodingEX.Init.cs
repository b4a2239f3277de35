namespace SX650
{
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form80LodingEX
    {
        /// <summary>
        /// Mode 1 receives the setup from the device and shows the down arrows; mode 0 sends it
        /// and shows the up arrows.
        /// </summary>
        private unsafe void InitializeComponent2()
        {
            StrData str = Module.StrDataOf(Module.pStrData);
            this.timer1.Interval = 500;
            this.progressBar1.Maximum = 0x2cd3c;
            // About 17 seconds, the time the block takes at 115200 baud, in 500 ms ticks.
            this.progresInc = this.progressBar1.Maximum / 34;
            if (this.mode_no == 1)
            {
                this.Text = "Receive";
                this.ss1 = "Receiving the setup from the device.";
                this.label1.ImageList = str.imageList_Dn;
            }
            else
            {
                this.Text = "Send";
                this.ss1 = "Sending the setup to the device.";
                this.label1.ImageList = str.imageList_Up;
            }
            this.ss2 = "Please wait.";
            this.label2.Text = this.ss1;
            this.label4.Text = this.ss2;
            this.label1.ImageIndex = 0;
            this.label3.ImageList = str.imageList_button00;
            this.label3.ImageIndex = 0;
            // label4 is added first and covers CANCEL; the button comes to the front.
            this.label3.BringToFront();
        }

        private unsafe void Form80LodingEX_Load2()
        {
            Module.fReqNGend = false;
            this.tComm = RS_Comm.Open(this.mode_no, Module.SetupProfOf(Module.pSetupProf).myAcount.bComPort);
            if (this.tComm != null)
            {
                this.tThrd = new Thread(new ThreadStart(this.tComm.Run));
                this.tThrd.Start();
            }
            this.timer1.Start();
        }

        /// <summary>
        /// Finishes the block that has come through: a received block becomes the program's
        /// setup. The setup is one block, so the transfer is then over.
        /// </summary>
        private unsafe bool NextStart()
        {
            this.prog_no++;
            if (this.mode_no == 1 && !Module.fReqNGend)
            {
                this.tComm.CopyRx(Module.pSetup);
            }
            return true;
        }

        private void MessDisplay(int code)
        {
            string text;
            switch (code)
            {
            case 3:
                text = "The transfer is complete.";
                break;
            case 4:
                text = "The device does not answer.";
                break;
            case 5:
                text = "The device's reply is broken.";
                break;
            case 6:
                text = "The device refused the setup (NG).";
                break;
            case 7:
                text = "Cannot open the link to the device.";
                break;
            default:
                text = string.Format("Transfer error ({0}).", code);
                break;
            }
            MessageBox.Show(text, this.Text);
        }
    }
}
