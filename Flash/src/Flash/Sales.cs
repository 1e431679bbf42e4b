/*
 * Shows one day's sales activity per sales center and writes edited amounts back through
 * Flash_Utils.Flash_DB_Registration. On load and on each calendar change,
 * Create_Daily_Sales_Centers first checks whether the date already has activities. If it has none,
 * one blank activity is added per sales center of Current_Broker_ID. Populate_Sales_Centers then
 * binds that date's rows to the grid, with the ID column hidden. The Save button walks the bound
 * table and sends each row's ID and amount column to Update_Sales_Activity.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Principal;
using System.Xml.XPath;
using System.Data.OleDb;
using PPDB_DAL;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Win32;

namespace Flash
{
	public partial class Sales : System.Windows.Forms.Form
	{		
	
		private Point mouseOffset;
		private bool isMouseDown = false;
		/// <summary>
		/// Selects whose sales centers get blank activities; it is 0 unless set by a caller before
		/// the form loads.
		/// </summary>
		public int Current_Broker_ID = 0;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGrid dataGrid3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button9;

		/// <summary>
		/// Reason:Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Sales()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Reason:Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creation must precede population so that a day with no activities still shows one row
		/// per center.
		/// </summary>
		private void Sales_Load(object sender, System.EventArgs e)
		{
			// Create Blank sales activities
			Create_Daily_Sales_Centers(System.DateTime.Now.Date);						
			Populate_Sales_Centers(System.DateTime.Now.Date);
		}

		/// <summary>
		/// Adds blank activities for a date only when it has none, so reloading the same date never
		/// duplicates rows.
		/// </summary>
		private void Create_Daily_Sales_Centers(DateTime TheDate_In)
		{			
			Flash_Utils.Flash_DB_Registration DB_Temp = new Flash_Utils.Flash_DB_Registration();

			System.Data.DataTable DT5;
			DT5 = new System.Data.DataTable();

			
			DT5 = DB_Temp.Count_Todays_Activities(TheDate_In);				    
	    
			// The first cell of the count query's first row is read as a number; any value above
			// zero means the date is already filled and nothing is created.
			if (Convert.ToInt32(DT5.Rows[0].ItemArray.GetValue(0).ToString()) 
				> 0)
			{
				return;
			}
			
			System.Data.DataTable DT;
			DT = new System.Data.DataTable();

			// Centers are chosen by Current_Broker_ID, while the later read for the grid filters
			// by date only.
			DT = DB_Temp.Get_Sales_Centers(Current_Broker_ID);

			
			for (int i=0;i<DT.Rows.Count;i++)
			{
				// Column 0 of each center row is its ID; one blank activity is created for each
				// center on the given date.
				DB_Temp.Create_Blank_Daily_Sales(Convert.ToInt32(DT.Rows[i].ItemArray.GetValue(0)),TheDate_In);
			
			}
		}

		/// <summary>
		/// Replaces the grid's contents with the activity rows for the given date.
		/// </summary>
		private void Populate_Sales_Centers(DateTime TheDate_In)
		{			
			Flash_Utils.Flash_DB_Registration DB_Temp = new Flash_Utils.Flash_DB_Registration();

			System.Data.DataTable DT;
			DT = new System.Data.DataTable();
			
			System.Data.DataSet myDataSet= new System.Data.DataSet();

			DT = DB_Temp.Get_Sales_Centers_Blanks(TheDate_In);

			myDataSet.Tables.Add(DT);
			// Hiding column 0 keeps the activity ID out of the grid while leaving it in the table,
			// where button1_Click reads it.
			myDataSet.Tables[0].Columns[0].ColumnMapping = System.Data.MappingType.Hidden;
			// Stops the grid from offering a new-row line, so every row corresponds to an existing
			// activity ID.
			myDataSet.Tables[0].DefaultView.AllowNew = false;
			dataGrid3.DataSource=(myDataSet.Tables[0]);
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		/// <summary>
		/// Writes each row's amount back, whether or not it was edited.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Update Blank sales activities
			Flash_Utils.Flash_DB_Registration DB_Temp = new Flash_Utils.Flash_DB_Registration();

			System.Data.DataTable DT5;
			DT5 = new System.Data.DataTable();
			// The grid was bound directly to this DataTable, so the cast holds and grid edits are
			// already in its rows.
			DT5 = (DataTable)dataGrid3.DataSource;

			
			for (int i=0;i<DT5.Rows.Count;i++)
			{
				int The_Activity_ID = 0;
				decimal New_Amount = 0;
				// Column 0 is the hidden ID and column 2 the amount. An empty amount cell converts
				// from an empty string and throws FormatException, leaving earlier rows in the
				// loop already updated.
				The_Activity_ID = Convert.ToInt32(DT5.Rows[i].ItemArray.GetValue(0).ToString());
				New_Amount = Convert.ToDecimal(DT5.Rows[i].ItemArray.GetValue(2).ToString());			

				DB_Temp.Update_Sales_Activity(The_Activity_ID,New_Amount);			
			}
		}

		private void monthCalendar1_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			// Uses only the first day of the selection, so a selected range acts on its start date
			// alone.
			Create_Daily_Sales_Centers(e.Start);						
			Populate_Sales_Centers(e.Start);
		}

		private void button9_Click(object sender, System.EventArgs e)
		{
			// Sets Cancel so a caller checking DialogResult sees the form was dismissed.
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		private void label1_MouseMove(object sender, MouseEventArgs e)
		{
			// Places the form at the cursor position shifted by mouseOffset while the drag flag is
			// set.
			if(isMouseDown)
			{
				Point mousePos = Control.MousePosition;			
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);							
				Location = mousePos;
			}		
		}

		private void label1_MouseUp(object sender, MouseEventArgs e)
		{
			// Only a left-button release ends the drag.
			if (e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}

		private void panel1_MouseMove(object sender, MouseEventArgs e)
		{
			// Same drag handling as label1, so the form can be moved from either control.
			if(isMouseDown)
			{
				Point mousePos = Control.MousePosition;			
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);							
				Location = mousePos;
			}		
		}

		private void panel1_MouseUp(object sender, MouseEventArgs e)
		{
			// Mirrors label1_MouseUp so releasing over the panel also ends the drag.
			if (e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}

		private void dataGrid3_BindingContextChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
