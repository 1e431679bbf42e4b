using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	/// <summary>
	/// Asks for the price of one product whose new price in MassUpdate's spreadsheet is zero or
	/// less. The caller sets the product's In_ values before ShowDialog and reads Out_New_Price,
	/// always a number, after it.
	/// </summary>
	public partial class QuickPrice : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;

		public string In_Old_Price = "";
		public string In_Product_ID = "";
		public string In_Product_Name = "";
		public string In_Product_Size = "";
		public string In_Vendor_Part = "";
		public string Out_New_Price = "";

		public QuickPrice()
		{
			InitializeComponent();
		}

		private void QuickPrice_Load(object sender, System.EventArgs e)
		{
			this.label1.Text = "Product Number: " + In_Product_ID + "\r\nProduct: " + In_Product_Name + "\r\nSize: " + In_Product_Size +
				"\r\nVendor Part: " + In_Vendor_Part + "\r\nOld Price: " + In_Old_Price;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			decimal Price;
			if(!Decimal.TryParse(this.textBox1.Text, out Price))
			{
				FlashBox fb = new FlashBox("Please enter the new price as a number.","Flash!",FlashBox.Button_Show_Types.OK,FlashBox.Image_Types.Exclamation);
				fb.ShowDialog();
				fb.Close();
				return;
			}
			this.Out_New_Price = Price.ToString();
			this.Hide();
		}
	}
}
