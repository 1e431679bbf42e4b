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
	/// Summary description for WebRestore.
	/// </summary>
	public partial class WebRestore : System.Windows.Forms.Form
	{
		private Point mouseOffset;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private SmoothProgressBar.SmoothProgressBar smoothProgressBar1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private bool isMouseDown = false;
		public bool DLFinished=false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public WebRestore()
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
		private void button1_Click(object sender, System.EventArgs e)
		{
			FlashBox fb=new FlashBox("Your data has been restored.\r\nFlash! must now exit to complete the process.","Flash!",FlashButtonTypes.bt_OK,FlashImageType.i_Info);
			fb.ShowDialog();
			fb.Close();
			System.Windows.Forms.Application.Exit();
		}

		private void button9_Click(object sender, System.EventArgs e)
		{
			Hide();
		}

		private void WebRestore_Load(object sender, System.EventArgs e)
		{
			bool Connected=false;
			try
			{
				//Attempt to detect an internet connection
				Connected=Tools.IsConnectedToInternet();
			}
			catch
			{
			}
			//If there is an internet connection, attempt to populate the data grid with available backups
			if(Connected==true)
			{
				try
				{
					//Get the machine id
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
						//Edit data grid settings
						DataSet ds=new DataSet();
						ds=fl.List_Backups(MachineID);
						ds.Tables[0].Columns[0].ColumnMapping=MappingType.Hidden;
						dataGrid1.DataSource=ds.Tables[0].DefaultView;
					}
				}
				catch
				{
				}
			}
		}
		#endregion
		#region Mouse Events
		private void label4_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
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

		private void label4_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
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

		private void button3_Click(object sender, System.EventArgs e)
		{
			FlashBox fb=new FlashBox("Depending upon your the speed of your internet connection and size of your backup files this process can take from 1 minute to 20 minutes to complete.","Flash!",FlashUtils.UserInputWindowButtons.OK,FlashUtils.MessageBoxIcons.OffSite);
			fb.ShowDialog();
			fb.Close();
			smoothProgressBar1.Value=0;
			label2.Text="Checking Network Connection.";
			this.Refresh();
			bool Connected=false;
			try
			{
				//Detect internet connection
				Connected=Tools.IsConnectedToInternet();
			}
			catch
			{
			}
			//If there is an internet connection Attempt to download the backup
			if(Connected==true)
			{
				smoothProgressBar1.Value=5;
				label2.Text="Connected";
				this.Refresh();
				try
				{
					//Attempt to get machine ID and connect to the suppied URL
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
					//Check active URL
					fl.Url=URL;
					smoothProgressBar1.Value=10;
					label2.Text="Finding Server";
					this.Refresh();
					if(fl.Echo()==true)
					{
						smoothProgressBar1.Value=15;
						label2.Text="Downloading Backup";
						this.Refresh();
						//Get the backup id, donload the selected backup
						DataRowView rdv=(DataRowView)this.BindingContext[dataGrid1.DataSource,dataGrid1.DataMember].Current;
						byte[] downloaded=fl.GetBackupFile(Convert.ToInt32(rdv.Row.ItemArray.GetValue(0).ToString()),MachineID);
						//Get a temp location for the backup
						smoothProgressBar1.Value=50;
						label2.Text="Moving Backup File to Temp Location";
						this.Refresh();
						string TempLocation=Application.StartupPath.ToString()+"\\Backups\\"+Guid.NewGuid().ToString()+".bak";
						FileStream fs = new FileStream(TempLocation,FileMode.CreateNew);
						//Write backup to temp location
						BinaryWriter bw = new BinaryWriter(fs);
						bw.Write(downloaded);
						bw.Close();
						fs.Close();
						//Restore the database from the backup file
						smoothProgressBar1.Value=60;
						label2.Text="Restoring Database";
						this.Refresh();
						Restore(TempLocation);
						smoothProgressBar1.Value=75;
						label2.Text="Cleaning Up";
						this.Refresh();
						//Delete the temp file
						System.IO.File.Delete(TempLocation);
						smoothProgressBar1.Value=100;
						label2.Text="Restore Complete";
						this.Refresh();
						button3.Visible=false;
						button2.Visible=false;
					}

				}
				catch(Exception ex)
				{
					FlashBox fb2=new FlashBox("Exception Encountered","Flash!",FlashButtonTypes.bt_OK,FlashImageType.i_Info,ex);
					fb2.ShowDialog();
					fb2.Close();
					return;
				}
			}
		}
		//Generic Backup Restore function(no GUI)
		private void Restore(string ImageFile)
		{
			//Inform user of what is going to happen
			FlashBox fb=new FlashBox("In order to restore your data Flash! will now stop and restart the database on your computer.\r\nYou will see some command prompt windows pop-up, this is normal.\r\nThis process may take a few moments to complete.","Flash!",FlashButtonTypes.bt_OK,FlashImageType.i_Info);
			fb.ShowDialog();
			fb.Close();
			this.Cursor=Cursors.WaitCursor;
			//Stop/restart the database
			_SQLServer srv=new SQLServerClass();
			srv.Connect("127.0.0.1\\PPDB","sa","PASSWORD_PLACEHOLDER");
			try
			{
				srv.Shutdown(30000);
			}
			catch(Exception)
			{
				//Ignoring exceptions that occur due to SQL agent not shutting down properly
			}
			try
			{
				System.Threading.Thread.Sleep(10000);
				System.Diagnostics.Process.Start("CMD.exe", "/C net start MSSQL$PPDB");
				System.Diagnostics.Process.Start("CMD.exe", "/C net start SQLAgent$PPDB");
				System.Threading.Thread.Sleep(10000);
				srv=new SQLServerClass();
				srv.Start(true,"127.0.0.1\\PPDB","sa","PASSWORD_PLACEHOLDER");
			}
			catch(Exception)
			{
				//Ignoring exceptions that occur due to SQL agent not shutting down properly
			}
			//Restore the database
			try
			{
				srv.Connect("127.0.0.1\\PPDB","sa","PASSWORD_PLACEHOLDER");
				Restore rest=new RestoreClass();
				rest.Devices=rest.Files;
				rest.Files="["+ImageFile+"]";
				rest.Database="PPDB";
				rest.ReplaceDatabase=true;
				rest.SQLRestore(srv);
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor=Cursors.Default;
				FlashBox fb2=new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,ex);
				fb2.ShowDialog();
				fb2.Close();
				throw;
			}

		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			Hide();
		}
	}
}
