/*
 * Backs up the local PPDB database to a temporary .bak file through SQL-DMO and uploads its bytes
 * to a web service. The service URL and this machine's ID are read from the registry under
 * LocalMachine. On load, the grid is filled with this machine's existing online backups, with the
 * first column (the backup ID) hidden. The upload either creates a new backup or, after the user
 * confirms, overwrites the backup in the selected grid row by its ID. The progress bar is stepped
 * forward with a Refresh after each step, and the borderless window is dragged through isMouseDown
 * and mouseOffset.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Win32;

using Flash_Utils;
using SQLDMO;


namespace Flash
{
	/// <summary>
	/// Summary description for WebBackup.
	/// </summary>
	public partial class WebBackup : System.Windows.Forms.Form
	{
		/// <summary>
		/// Added to the screen cursor position in the MouseMove handlers to give the form's new
		/// top-left Location while dragging.
		/// </summary>
		private Point mouseOffset;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox31;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private SmoothProgressBar.SmoothProgressBar smoothProgressBar1;
		private System.Windows.Forms.Button button3;
		/// <summary>
		/// The MouseMove handlers move the form only while this is true, and the MouseUp handlers
		/// clear it on a left-button release.
		/// </summary>
		private bool isMouseDown = false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public WebBackup()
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Button Events
		/// <summary>
		/// Runs the whole upload in order: local backup, connection check, registry read, server
		/// Echo, then either a new upload or a confirmed overwrite. The bar goes 0, 25, 30, 35, 40,
		/// 50 and 100.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			smoothProgressBar1.Value=0;
			this.Refresh();
			//Backup the database
			string File_To_Upload;
			// BackUp returns the full path of the .bak file, or an empty string if the SQL backup
			// threw.
			File_To_Upload=BackUp();
			smoothProgressBar1.Value=25;
			this.Refresh();
			bool Connected=false;
			// If the connection check throws, Connected stays false, so the else branch below
			// shows the not-connected message.
			try
			{
				//Check for internet connection
				Connected=Tools.IsConnectedToInternet();
				smoothProgressBar1.Value=30;
				this.Refresh();
			}
			catch
			{
				smoothProgressBar1.Value=0;
				this.Refresh();
			}
			//If internet connection exists, connect to product server and  start backup
			if(Connected==true)
			{
				try
				{
					//Connect to registry and the web service
					RegistryKey BaseKey= Registry.LocalMachine; 
					// The key is opened read-only. If it is missing it is created so the reads
					// below have a key, but a new key has no values: MachineID then falls back to
					// "NULL", and the URL read returns null, whose ToString throws into the catch
					// below.
					BaseKey=BaseKey.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Config",false);
					if(BaseKey == null)
					{
						BaseKey= Registry.LocalMachine;
						BaseKey=BaseKey.CreateSubKey("Software\\BriraLio\\Flash\\1.0\\Config");
					}
					// When the value is absent, the machine ID is the literal text "NULL".
					string MachineID=BaseKey.GetValue("MD-99f-0-a","NULL").ToString();
					string URL=BaseKey.GetValue("Web_Reource_Locator").ToString();
					smoothProgressBar1.Value=35;
					this.Refresh();
					// The Url assigned from the registry replaces the proxy's built-in address.
					Flash.localhost.Service1 fl=new Flash.localhost.Service1();
					fl.Url=URL;
					//Check for connection to product server
					if(fl.Echo()==true)
					{
						smoothProgressBar1.Value=40;
						this.Refresh();
						//If backup is new back up automatically
						if(comboBox1.Text=="Create New Backup")
						{
							//Get ready to send file to the product server
							byte []bytes=GetPhoto(File_To_Upload);
							smoothProgressBar1.Value=50;
							this.Refresh();
							fl.WebBackup("Flash!",Application.ProductVersion,MachineID,textBox31.Text,bytes);
							smoothProgressBar1.Value=100;
							this.Refresh();
							// Hiding both buttons after success stops the same upload from being
							// started again.
							button3.Visible=false;
							button2.Visible=false;
						}
						//if an existing backup is selected for backup confirm overwrite
						else
						{
							FlashBox fb=new FlashBox("Overwriting an existing backup will irreversibly and permanently overwrite your existing data.\r\nAre you sure you want to continue?","Confirm Overwite",FlashBox.Button_Show_Types.Yes_No,FlashBox.Image_Types.Question);
							fb.ShowDialog();
							//If compfirmed, overwrite selected backup
							if(fb.DialogResult==DialogResult.Yes)
							{
								// The current grid row comes from the form's BindingContext for
								// the grid's DataSource and DataMember. Item 0 is the backup ID
								// column hidden in WebBackup_Load.
								DataRowView rdv=(DataRowView)this.BindingContext[dataGrid1.DataSource,dataGrid1.DataMember].Current;
								//Get ready to send file to the product server
								byte []bytes=GetPhoto(File_To_Upload);
								smoothProgressBar1.Value=50;
								this.Refresh();
								fl.OverwriteWebBackup(Convert.ToInt32(rdv.Row.ItemArray.GetValue(0).ToString()),bytes);
								smoothProgressBar1.Value=100;
								this.Refresh();
								button3.Visible=false;
								button2.Visible=false;
							}
							else
							{
								smoothProgressBar1.Value=0;
								this.Refresh();
							}

						}
						
					}
				}
				catch(Exception ex)
				{
					// Any exception from the registry, the web service or reading the file lands
					// here and is reported as a connection error, with the bar reset.
					FlashBox fb=new FlashBox("You are not connected to the internet.\r\nCheck your internet connection and try again.\r\n\r\nNo charges have been applied.","Flash! Communications Error",FlashUtils.UserInputWindowButtons.OK,FlashUtils.MessageBoxIcons.OffSite,ex);
					fb.ShowDialog();
					fb.Close();
					smoothProgressBar1.Value=0;
					this.Refresh();
					return;
				}
			}
			//if no internet connection is detected inform the user
			else
			{
				FlashBox fb=new FlashBox("You are not connected to the internet.\r\nCheck your internet connection and try again.\r\n\r\nNo charges have been applied.","Flash! Communications Error",FlashUtils.UserInputWindowButtons.OK,FlashUtils.MessageBoxIcons.OffSite);
				fb.ShowDialog();
				fb.Close();
				smoothProgressBar1.Value=0;
				this.Refresh();
				return;
			}
		}
		//Generic bytestream reader
		public static byte[] GetPhoto(string filePath)
		{
			// Reads the whole file into one array. The length is cast to int, so only files whose
			// size fits in an int can be read.
			FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);  
			BinaryReader br = new BinaryReader(fs);
			Byte[] photo = br.ReadBytes((int)fs.Length);
			br.Close();
			fs.Close();
			return photo;
		}

		/// <summary>
		/// Fills the grid when a connection and the server are reachable. Every failure is
		/// swallowed, so the grid stays empty and the user can still create a new backup.
		/// </summary>
		private void WebBackup_Load(object sender, System.EventArgs e)
		{
			bool Connected=false;
			try
			{
				//Look for internet connection
				Connected=Tools.IsConnectedToInternet();
			}
			catch
			{
			}
			//If there is a connection, attempt to populate data grid  with backups.
			//If no connection is found the box is left blank and the user can create a backup.
			if(Connected==true)
			{
				try
				{
					//Get Machine ID
					RegistryKey BaseKey= Registry.LocalMachine; 
					BaseKey=BaseKey.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Config",false);
					if(BaseKey == null)
					{
						BaseKey= Registry.LocalMachine;
						BaseKey=BaseKey.CreateSubKey("Software\\BriraLio\\Flash\\1.0\\Config");
					}
					string MachineID=BaseKey.GetValue("MD-99f-0-a","NULL").ToString();
					string URL=BaseKey.GetValue("Web_Reource_Locator").ToString();
					Flash.localhost.Service1 fl=new Flash.localhost.Service1();
					fl.Url=URL;
					if(fl.Echo()==true)
					{
						//Edit settings
						DataSet ds=new DataSet();
						ds=fl.List_Backups(MachineID);
						// Hidden keeps the ID column in each row while the grid doesn't show it,
						// so button3_Click can still read it from ItemArray[0].
						ds.Tables[0].Columns[0].ColumnMapping=MappingType.Hidden;
						dataGrid1.DataSource=ds.Tables[0].DefaultView;
					}
				}
				catch
				{
				}
			}
		}
		//Generic local backup funtion(no GUI)
		private string BackUp()
		{
			// Stays empty if the backup throws, and is returned that way after the error box.
			string BackUpFile="";
			try
			{
				this.Cursor=Cursors.WaitCursor;
				_SQLServer srv=new SQLServerClass();
				// Connects to the PPDB named instance on this machine with an SQL login.
				srv.Connect("127.0.0.1\\PPDB","sa","PASSWORD_PLACEHOLDER");
				Backup bkup=new BackupClass();
				bkup.Devices=bkup.Files;
				// The square brackets form an SQL-DMO file list, and the file name is fixed under
				// the Backups folder beside the executable.
				bkup.Files="["+Application.StartupPath.ToString()+"\\Backups\\WebBackup_Temp.bak]";
				bkup.Database="PPDB";
				// Initialize makes each run overwrite the backup sets already in the file instead
				// of appending, so the temporary file holds only the latest backup.
				bkup.Initialize=true;
				bkup.SQLBackup(srv);
				this.Cursor=Cursors.Default;
				// Returned without brackets because callers open it as a plain file path.
				BackUpFile=Application.StartupPath.ToString()+"\\Backups\\WebBackup_Temp.bak";
				return BackUpFile;
			}
			catch(Exception ex)
			{
				this.Cursor=Cursors.Default;
				FlashBox fb=new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,ex);
				fb.ShowDialog();
				fb.Close();
			}
			return BackUpFile;
		}

		/// <summary>
		/// Each close button only hides the form, leaving the instance and its grid intact.
		/// </summary>
		private void button9_Click(object sender, System.EventArgs e)
		{
			Hide();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			Hide();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			Hide();
		}
		#endregion

		//Change Load settings based on user selection
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A new backup shows groupBox3 and hides groupBox2; any other selection does the
			// reverse.
			if(comboBox1.Text=="Create New Backup")
			{
				groupBox2.Visible=false;
				groupBox3.Visible=true;
			}
			else
			{
				groupBox2.Visible=true;
				groupBox3.Visible=false;
			}
		}
		#region Mouse Events
		private void label4_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// If the mouse is down
			if(isMouseDown == true)
			{
				// Update the position
				Point mousePos = Control.MousePosition;
				// The new Location is the screen cursor position shifted by mouseOffset.
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}

		private void label4_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a left-button release ends the drag.
			if(e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}

		private void panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// If the mouse is down
			if(isMouseDown == true)
			{
				// Update the position
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}

		private void panel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}
		#endregion
	}
}
