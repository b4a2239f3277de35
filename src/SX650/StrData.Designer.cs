using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SX650
{
	public partial class StrData
	{
		protected void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
		}

		public void save_exec()
		{
		}

		public bool reboot;

		public string[,] data;

		public int line_num;

		public Icon SX650_Icon;

		public BitLoad p_icon_err_0;

		public BitLoad p_icon_err_1;

		public BitLoad p_icon_err_2;

		public ImageList imageList_Icon;

		public BitLoad p_set_bt00_off;

		public BitLoad p_set_bt00_on;

		public BitLoad p_set_bt00_act;

		public BitLoad p_set_bt00_gry;

		public ImageList imageList_button00;

		public BitLoad p_set_bt1_off;

		public BitLoad p_set_bt1_on;

		public BitLoad p_set_bt1_act;

		public BitLoad p_set_bt1_gry;

		public ImageList imageList_button1;

		public BitLoad p_set_bt10_off;

		public BitLoad p_set_bt10_on;

		public BitLoad p_set_bt10_act;

		public BitLoad p_set_bt10_gry;

		public ImageList imageList_button10;

		public BitLoad p_set_bt11_off;

		public BitLoad p_set_bt11_on;

		public BitLoad p_set_bt11_act;

		public BitLoad p_set_bt11_gry;

		public ImageList imageList_button11;

		public BitLoad p_set_bt2_off;

		public BitLoad p_set_bt2_on;

		public BitLoad p_set_bt2_act;

		public BitLoad p_set_bt2_gry;

		public ImageList imageList_button2;

		public BitLoad p_set_bt20_off;

		public BitLoad p_set_bt20_on;

		public BitLoad p_set_bt20_act;

		public BitLoad p_set_bt20_gry;

		public ImageList imageList_button20;

		public BitLoad p_set_bt21_off;

		public BitLoad p_set_bt21_on;

		public BitLoad p_set_bt21_act;

		public BitLoad p_set_bt21_gry;

		public ImageList imageList_button21;

		public BitLoad p_set_bt3_off;

		public BitLoad p_set_bt3_on;

		public BitLoad p_set_bt3_act;

		public BitLoad p_set_bt3_gry;

		public ImageList imageList_button3;

		public BitLoad p_set_bt30_off;

		public BitLoad p_set_bt30_on;

		public BitLoad p_set_bt30_act;

		public BitLoad p_set_bt30_gry;

		public ImageList imageList_button30;

		public BitLoad p_setzbt00_off;

		public BitLoad p_setzbt00_on;

		public BitLoad p_setzbt00_act;

		public BitLoad p_setzbt00_gry;

		public ImageList imageListzbutton00;

		public BitLoad p_setzbt1_off;

		public BitLoad p_setzbt1_on;

		public BitLoad p_setzbt1_act;

		public BitLoad p_setzbt1_gry;

		public ImageList imageListzbutton1;

		public BitLoad p_setzbt10_off;

		public BitLoad p_setzbt10_on;

		public BitLoad p_setzbt10_act;

		public BitLoad p_setzbt10_gry;

		public ImageList imageListzbutton10;

		public BitLoad p_setzbt11_off;

		public BitLoad p_setzbt11_on;

		public BitLoad p_setzbt11_act;

		public BitLoad p_setzbt11_gry;

		public ImageList imageListzbutton11;

		public BitLoad p_setzbt2_off;

		public BitLoad p_setzbt2_on;

		public BitLoad p_setzbt2_act;

		public BitLoad p_setzbt2_gry;

		public ImageList imageListzbutton2;

		public BitLoad p_setzbt20_off;

		public BitLoad p_setzbt20_on;

		public BitLoad p_setzbt20_act;

		public BitLoad p_setzbt20_gry;

		public ImageList imageListzbutton20;

		public BitLoad p_setzbt21_off;

		public BitLoad p_setzbt21_on;

		public BitLoad p_setzbt21_act;

		public BitLoad p_setzbt21_gry;

		public ImageList imageListzbutton21;

		public BitLoad p_setzbt3_off;

		public BitLoad p_setzbt3_on;

		public BitLoad p_setzbt3_act;

		public BitLoad p_setzbt3_gry;

		public ImageList imageListzbutton3;

		public BitLoad p_setzbt30_off;

		public BitLoad p_setzbt30_on;

		public BitLoad p_setzbt30_act;

		public BitLoad p_setzbt30_gry;

		public ImageList imageListzbutton30;

		public BitLoad p_setwbt3_off;

		public BitLoad p_setwbt3_on;

		public BitLoad p_setwbt3_act;

		public BitLoad p_setwbt3_gry;

		public ImageList imageListwbutton3;

		public BitLoad p_cal_bt_d_er_off;

		public BitLoad p_cal_bt_d_er_on;

		public BitLoad p_cal_bt_d_er_act;

		public BitLoad p_cal_bt_d_er_gry;

		public ImageList imageList_cal_bt_d_er;

		public BitLoad p_cal_bt_d_mi_off;

		public BitLoad p_cal_bt_d_mi_on;

		public BitLoad p_cal_bt_d_mi_act;

		public BitLoad p_cal_bt_d_mi_gry;

		public ImageList imageList_cal_bt_d_mi;

		public BitLoad p_cal_bt_d_su_off;

		public BitLoad p_cal_bt_d_su_on;

		public BitLoad p_cal_bt_d_su_act;

		public BitLoad p_cal_bt_d_su_gry;

		public ImageList imageList_cal_bt_d_su;

		public BitLoad p_cal_bt_m_er_off;

		public BitLoad p_cal_bt_m_er_on;

		public BitLoad p_cal_bt_m_er_act;

		public BitLoad p_cal_bt_m_er_gry;

		public ImageList imageList_cal_bt_m_er;

		public BitLoad p_cal_bt_m_mi_off;

		public BitLoad p_cal_bt_m_mi_on;

		public BitLoad p_cal_bt_m_mi_act;

		public BitLoad p_cal_bt_m_mi_gry;

		public ImageList imageList_cal_bt_m_mi;

		public BitLoad p_cal_bt_m_su_off;

		public BitLoad p_cal_bt_m_su_on;

		public BitLoad p_cal_bt_m_su_act;

		public BitLoad p_cal_bt_m_su_gry;

		public ImageList imageList_cal_bt_m_su;

		public BitLoad p_cal_bt_next_off;

		public BitLoad p_cal_bt_next_on;

		public BitLoad p_cal_bt_next_act;

		public BitLoad p_cal_bt_next_gry;

		public ImageList imageList_cal_bt_next;

		public BitLoad p_cal_bt_prev_off;

		public BitLoad p_cal_bt_prev_on;

		public BitLoad p_cal_bt_prev_act;

		public BitLoad p_cal_bt_prev_gry;

		public ImageList imageList_cal_bt_prev;

		public BitLoad p_mon_bt_all_er_off;

		public BitLoad p_mon_bt_all_er_on;

		public BitLoad p_mon_bt_all_er_act;

		public BitLoad p_mon_bt_all_er_gry;

		public ImageList imageList_mon_bt_all_er;

		public BitLoad p_mon_bt_all_mi_off;

		public BitLoad p_mon_bt_all_mi_on;

		public BitLoad p_mon_bt_all_mi_act;

		public BitLoad p_mon_bt_all_mi_gry;

		public ImageList imageList_mon_bt_all_mi;

		public BitLoad p_mon_bt_all_su_off;

		public BitLoad p_mon_bt_all_su_on;

		public BitLoad p_mon_bt_all_su_act;

		public BitLoad p_mon_bt_all_su_gry;

		public ImageList imageList_mon_bt_all_su;

		public BitLoad p_mon_bt_er_off;

		public BitLoad p_mon_bt_er_on;

		public BitLoad p_mon_bt_er_act;

		public BitLoad p_mon_bt_er_gry;

		public ImageList imageList_mon_bt_er;

		public BitLoad p_mon_bt_mi_off;

		public BitLoad p_mon_bt_mi_on;

		public BitLoad p_mon_bt_mi_act;

		public BitLoad p_mon_bt_mi_gry;

		public ImageList imageList_mon_bt_mi;

		public BitLoad p_mon_bt_su_off;

		public BitLoad p_mon_bt_su_on;

		public BitLoad p_mon_bt_su_act;

		public BitLoad p_mon_bt_su_gry;

		public ImageList imageList_mon_bt_su;

		public BitLoad p_font_bit_off;

		public BitLoad p_font_bit_on;

		public BitLoad p_font_bit_act;

		public BitLoad p_font_bit_gry;

		public ImageList imageList_font_bit;

		public ImageList imageList_all_bt_m;

		public ImageList imageList_mon_bt_m;

		public ImageList imageList_cal_bt_m;

		public ImageList imageList_cal_bt_d;

		public BitLoad p_arrow_a_01;

		public BitLoad p_arrow_a_02;

		public BitLoad p_arrow_a_03;

		public BitLoad p_arrow_a_04;

		public BitLoad p_arrow_a_05;

		public ImageList imageList_Dn;

		public BitLoad p_arrow_b_01;

		public BitLoad p_arrow_b_02;

		public BitLoad p_arrow_b_03;

		public BitLoad p_arrow_b_04;

		public BitLoad p_arrow_b_05;

		public ImageList imageList_Up;

		public BitLoad p_cal_bt_SUN;

		public BitLoad p_cal_bt_WEK;

		public ImageList imageList_font;

		public BitLoad p_FontMap;

		private IContainer components;
	}
}
