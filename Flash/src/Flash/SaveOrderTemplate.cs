using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Flash
{
	public partial class SaveOrderTemplate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button button9;

		private Point mouseOffset;
		private bool isMouseDown = false;

		public int Current_Broker_ID = 0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SaveOrderTemplate()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates a named template for the current broker, then copies every current holding into
		/// it as an item.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int new_Template = 0;

			Flash_Utils.Flash_DB_Registration DbHelper = new Flash_Utils.Flash_DB_Registration();

			// The template has to exist first, because its returned id is passed to each item
			// created below.
			new_Template = DbHelper.Create_Order_Template(this.Current_Broker_ID,this.textBox1.Text.ToString());

			DataTable table = new DataTable();

			table = DbHelper.Get_Holding_Contents(Current_Broker_ID);

			// With no holdings the loop never runs and the template is left with no items. Columns
			// 8 (the product) and 9 (the quantity) of each row become the two item values, as Order
			// reads them; an empty cell makes Convert.ToInt32 throw.
			for(int i = 0; i < table.Rows.Count; i++)
				DbHelper.Create_Order_Template_Item(new_Template,Convert.ToInt32(table.Rows[i].ItemArray.GetValue(8).ToString()), Convert.ToInt32(table.Rows[i].ItemArray.GetValue(9).ToString()));

			this.Hide();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}
		private void button9_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}


		/// <summary>
		/// Moves the form so it keeps the offset stored in mouseOffset from the cursor, only while
		/// isMouseDown is set.
		/// </summary>
		private void label7_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (isMouseDown)
			{
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}  
		}

		/// <summary>
		/// Only a left-button release ends the drag.
		/// </summary>
		private void label7_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				isMouseDown = false;

		}

		/// <summary>
		/// Shares isMouseDown and mouseOffset with the label handlers, so a drag keeps going when
		/// the cursor crosses from one to the other.
		/// </summary>
		private void panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (isMouseDown)
			{
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}

		private void panel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				isMouseDown = false;

		}

	}
}
