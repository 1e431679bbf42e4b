/*
 * Collects a name for a new archive and records it for the current broker through
 * Flash_DB_Registration. The form can be dragged by label60 and panel8: isMouseDown gates the move
 * handlers, and mouseOffset shifts the cursor position into the new form location. A left-button
 * release on either control clears the flag. Both cancel buttons only hide the form, and saving
 * hides it only once a non-empty name has been written.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Flash_Utils;

namespace Flash
{
	/// <summary>
	/// Summary description for New_Archive.	
	/// </summary>
	public partial class New_Archive :  System.Windows.Forms.Form 
	{
		#region defs
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.Button button30;
		private System.Windows.Forms.TextBox textBox32;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region "Public Variables"
		/// <summary>
		/// Broker the archive is created for; it defaults to 0 and is passed unchanged to
		/// Create_Customer_Product_History.
		/// </summary>
		public int Current_Broker_ID = 0;
		#endregion

		#region "Private"
		/// <summary>
		/// Gate for the label60 and panel8 move handlers: while true, every mouse move repositions
		/// the form. A left-button up on either control clears it.
		/// </summary>
		private bool isMouseDown = false;		
		/// <summary>
		/// Added to the screen cursor position to get the form's top-left corner, so the form keeps
		/// its grab point under the cursor while moving.
		/// </summary>
		private System.Drawing.Point mouseOffset;
		#endregion
		#endregion

		#region constructors
		public New_Archive()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region "Dispose"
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
		#endregion

		#region "Events"
		private void label60_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isMouseDown) 
			{
				// Uses screen coordinates because e.Location is relative to a control that moves
				// with the form; for example, cursor (500,300) with offset (-40,-10) puts the form
				// at (460,290).
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X,mouseOffset.Y);
				this.Location = mousePos;            
			}
		}

		private void label60_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left) 
			{
				// Only the left button ends a drag, so releasing any other button leaves the form
				// following the cursor.
				isMouseDown = false;
			}
		}

		private void panel8_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isMouseDown) 
			{
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X,mouseOffset.Y);
				this.Location = mousePos;            
			}
		}

		private void panel8_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left) 
			{
				isMouseDown = false;
			}
		}

		private void button30_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			FlashBox fb;
			// An empty name stops the save with a message and leaves the form open; a name made
			// only of spaces is not empty and passes.
			if(this.textBox32.Text.ToString() == "")
			{
				fb = new FlashBox("You must provide a name for this archive.","Flash!",FlashBox.Button_Show_Types.OK,FlashBox.Image_Types.Exclamation);
				fb.ShowDialog();
				fb.Close();
				return;
			}

			Flash_DB_Registration fdr = new Flash_DB_Registration();
			// The name goes in as typed, and the form hides only after this call returns, so an
			// exception here leaves it visible.
			fdr.Create_Customer_Product_History(Current_Broker_ID, this.textBox32.Text.ToString());
			this.Hide();
		}
		#endregion
	}
}
