using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SX650
{
	/// <summary>
	/// One picture, loaded by name from the program's resources.
	/// </summary>
	public class BitLoad
	{
		public Bitmap bmp;

		public BitLoad(string name)
		{
			this.bmp = new Bitmap(typeof(BitLoad).Assembly.GetManifestResourceStream(name + ".png"));
		}
	}

	public partial class StrData
	{
		/// <summary>
		/// Builds the image lists that this program's screens show: the SET and CANCEL button look
		/// (normal, pressed, active, grey) and the five spinner frames down and up.
		/// </summary>
		public StrData()
		{
			this.components = new Container();
			this.p_set_bt00_off = new BitLoad("p_set_bt00_off");
			this.p_set_bt00_on = new BitLoad("p_set_bt00_on");
			this.p_set_bt00_act = new BitLoad("p_set_bt00_act");
			this.p_set_bt00_gry = new BitLoad("p_set_bt00_gry");
			this.imageList_button00 = this.ImageListOf(this.p_set_bt00_off, this.p_set_bt00_on, this.p_set_bt00_act, this.p_set_bt00_gry);
			this.p_arrow_a_01 = new BitLoad("p_arrow_a_01");
			this.p_arrow_a_02 = new BitLoad("p_arrow_a_02");
			this.p_arrow_a_03 = new BitLoad("p_arrow_a_03");
			this.p_arrow_a_04 = new BitLoad("p_arrow_a_04");
			this.p_arrow_a_05 = new BitLoad("p_arrow_a_05");
			this.imageList_Dn = this.ImageListOf(this.p_arrow_a_01, this.p_arrow_a_02, this.p_arrow_a_03, this.p_arrow_a_04, this.p_arrow_a_05);
			this.p_arrow_b_01 = new BitLoad("p_arrow_b_01");
			this.p_arrow_b_02 = new BitLoad("p_arrow_b_02");
			this.p_arrow_b_03 = new BitLoad("p_arrow_b_03");
			this.p_arrow_b_04 = new BitLoad("p_arrow_b_04");
			this.p_arrow_b_05 = new BitLoad("p_arrow_b_05");
			this.imageList_Up = this.ImageListOf(this.p_arrow_b_01, this.p_arrow_b_02, this.p_arrow_b_03, this.p_arrow_b_04, this.p_arrow_b_05);
		}

		private ImageList ImageListOf(params BitLoad[] pictures)
		{
			ImageList imageList = new ImageList(this.components);
			imageList.ImageSize = pictures[0].bmp.Size;
			foreach (BitLoad picture in pictures)
			{
				imageList.Images.Add(picture.bmp);
			}
			return imageList;
		}
	}
}
