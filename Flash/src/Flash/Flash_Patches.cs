/*
 * Lists patches newer than the running build from a web service and downloads the selected one
 * into the application's Patches folder. On load it checks connectivity, reads the service URL
 * from the Config registry key under LocalMachine, fetches the patch list and keeps only rows
 * whose version, in column 1, is above the running version. It binds those rows to the grid with
 * the id column hidden. The download button passes the current row's id to the service, checks the
 * returned folder and file names stay under Patches, and writes the bytes. Status text and the
 * progress bar report each stage, and Refresh forces a repaint because all work runs on the UI
 * thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Flash
{
	/// <summary>
	/// Summary description for Flash_Patches.
	/// </summary>
	public partial class Flash_Patches : System.Windows.Forms.Form
	{
		/// <summary>
		/// Added to the cursor's screen position while dragging to give the form's new Location.
		/// </summary>
		private Point mouseOffset;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private SmoothProgressBar.SmoothProgressBar smoothProgressBar1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// While true, the mouse-move handlers on label1 and panel1 move the form; a left-button
		/// release clears it.
		/// </summary>
		private bool isMouseDown = false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Flash_Patches()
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

		private void Flash_Patches_Load(object sender, System.EventArgs e)
		{
			// label3 shows status text; label5 shows the running product version.
			label5.Text = Application.ProductVersion;
			label3.Text = "Checking Internet Connection.";
			this.Refresh();
			bool Connected = false;
			try
			{
				Connected = Flash_Utils.Tools.IsConnectedToInternet();
			}
			catch 
			{}
			if (Connected)
			{
				try
				{
					Microsoft.Win32.RegistryKey  FlashReg ;
					FlashReg = Microsoft.Win32.Registry.LocalMachine;
					// Opened read-only; if the key is missing it is created, and the service URL
					// read from the new key is then null.
					FlashReg = FlashReg.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Config",false);
					if (FlashReg == null)	
					{
						FlashReg = Microsoft.Win32.Registry.LocalMachine;
						FlashReg = FlashReg.CreateSubKey("Software\\BriraLio\\Flash\\1.0\\Config");
					}
					string tmp = FlashReg.GetValue("MD-99f-0-a","NULL").ToString();

					// A missing value makes ToString throw, which the empty catch absorbs, so the
					// grid stays unbound and the status returns to Idle.
					String MWS = FlashReg.GetValue("Web_Reource_Locator").ToString();
					label3.Text = "Connecting to Web Service.";
					this.Refresh();
					Flash.localhost.Service1 MService = new Flash.localhost.Service1();
					MService.Url = MWS;
					if (MService.Echo())
					{
						label3.Text = "Getting Patch List.";
						this.Refresh();
						DataSet ds = MService.List_Patches("Flash!",Application.ProductVersion);

						Version ThisApp = new Version(Application.ProductVersion);
						int RecordCount = ds.Tables[0].Rows.Count;
						for (int i = RecordCount; i > 0; i--)
						{
							Version CheckApp = new Version(ds.Tables[0].Rows[i-1].ItemArray.GetValue(1).ToString());
							if (ThisApp >= CheckApp)
							{
								ds.Tables[0].Rows.RemoveAt(i-1);
							}
						}

						// AllowNew false stops the grid offering a blank new row; column 0 holds
						// the id that button1_Click sends to Get_Patch.
						ds.Tables[0].DefaultView.AllowNew = false;
						ds.Tables[0].Columns[0].ColumnMapping = System.Data.MappingType.Hidden;
						dataGrid1.DataSource = ds.Tables[0];

					}
				}
				catch 
				{
				}
				
			}

			label3.Text = "Idle";
			this.Refresh();
		}


		private void label1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isMouseDown == true)
			{
				Point mousePos = System.Windows.Forms.Control.MousePosition;
				// With the cursor at (500,300) and an offset of (-20,-10), the form moves to
				// (480,290).
				mousePos.Offset(this.mouseOffset.X, this.mouseOffset.Y);
				this.Location = mousePos;	
			}
		}

		private void label1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				this.isMouseDown = false;
			}
		}

		private void panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isMouseDown == true)
			{
				Point mousePos = System.Windows.Forms.Control.MousePosition;
				mousePos.Offset(this.mouseOffset.X, this.mouseOffset.Y);
				this.Location = mousePos;	
			}
		}

		private void panel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				this.isMouseDown = false;
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			FlashBox MessageBox = new FlashBox("Depending upon your the speed of your internet connection and size of your patch files this process can take from 1 minute to 20 minutes to complete.","Flash!",FlashBox.Buttons.OKOnly,FlashBox.Icons.Information);
			MessageBox.ShowDialog();
			MessageBox.Close();

			this.label3.Text = "Checking Internet Connection.";
			this.smoothProgressBar1.Maximum = 100;
			this.smoothProgressBar1.Value = 0;
			this.Refresh();
			bool Connected = false;
			try
			{
				Connected = Flash_Utils.Tools.IsConnectedToInternet();
			}
			catch 
			{
			}
			if (Connected)
			{
				Microsoft.Win32.RegistryKey  FlashReg ;
				FlashReg = Microsoft.Win32.Registry.LocalMachine;
				FlashReg = FlashReg.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Config",false);
				if (FlashReg == null)	
				{
					FlashReg = Microsoft.Win32.Registry.LocalMachine;
					FlashReg = FlashReg.CreateSubKey("Software\\BriraLio\\Flash\\1.0\\Config");
				}
				string tmp = FlashReg.GetValue("MD-99f-0-a","NULL").ToString();

				// Convert.ToString turns a missing value into an empty string instead of throwing.
				String MWS = Convert.ToString(FlashReg.GetValue("Web_Reource_Locator"));
				this.label3.Text = "Locating Web Services";
				this.smoothProgressBar1.Value = 10;
				this.Refresh();
				Flash.localhost.Service1 MService = new Flash.localhost.Service1();
				MService.Url = MWS;

				try
				{
					if (MService.Echo())
					{
						this.label3.Text = "Downloading Patch";
						this.smoothProgressBar1.Value = 25;
						this.Refresh();
						// The grid's current row supplies the patch id in column 0.
						DataRowView rowView = (DataRowView)this.BindingContext
							[dataGrid1.DataSource, dataGrid1.DataMember].Current;
						DataSet ds = MService.Get_Patch((int)rowView.Row.ItemArray.GetValue(0));
						label3.Text = "Copying Flies";
                    
						smoothProgressBar1.Value = 50;
						this.Refresh();

						// In the returned row, column 0 is the file name, column 1 the file bytes
						// and column 2 the folder name.
						byte[] Template = (byte[]) ds.Tables[0].Rows[0].ItemArray.GetValue(1);

						String PatchesRoot = System.IO.Path.GetFullPath(Application.StartupPath.ToString() + @"\Patches\");
						String PatchDir = System.IO.Path.GetFullPath(PatchesRoot + ds.Tables[0].Rows[0].ItemArray.GetValue(2));
						String FilePath = System.IO.Path.GetFullPath(PatchDir + @"\" + ds.Tables[0].Rows[0].ItemArray.GetValue(0));
						// Rejects names that resolve outside their parent, such as a folder of
						// "..\Other", which GetFullPath turns into a sibling of Patches. An empty
						// folder name is also rejected, because PatchDir then equals PatchesRoot
						// and is not longer than it.
						if (!IsInsideFolder(PatchDir, PatchesRoot) || !IsInsideFolder(FilePath, PatchDir))
						{
							throw new System.IO.IOException("The patch folder or file name is not valid.");
						}
						// Clearing the folder first means the CreateNew open below cannot find an
						// existing file.
						if (System.IO.Directory.Exists(PatchDir))
						{
							System.IO.Directory.Delete(PatchDir,true);
						}

						System.IO.Directory.CreateDirectory(PatchDir);
						System.IO.FileStream Stream = new System.IO.FileStream(FilePath,System.IO.FileMode.CreateNew);
						System.IO.BinaryWriter Writer = new System.IO.BinaryWriter(Stream);
						Writer.Write(Template);
					
						Writer.Close();
						Stream.Close();

						label3.Text = "Patch Downloaded";
						smoothProgressBar1.Value = 100;
						this.Refresh();

						// Reports a successful download to the caller through DialogResult.Yes;
						// button2 hides the form without setting a result.
						this.DialogResult = DialogResult.Yes;
						this.Hide();
					}
				}
				catch (Exception del)
				{
					// Any failure shows the full exception text, and the progress bar stays at the
					// stage reached.
					System.Windows.Forms.MessageBox.Show(del.ToString());
				}
			}
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private static bool IsInsideFolder(string path, string folder)
		{
			// Exactly one trailing separator is kept, so "C:\Patches" cannot match
			// "C:\PatchesOld\x".
			string root = folder.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
			// The path must be strictly longer than the root, which excludes the folder itself.
			// The comparison ignores case.
			return path.Length > root.Length && path.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}
	}
}
