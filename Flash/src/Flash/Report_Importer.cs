/*
 * Lets the user pick an .xfm package, show its details and, after confirmation, start the
 * executable the package names. The package is read as XML into a DataSet. Fixed column positions
 * in the first row of the first two inferred tables supply the module name, description, provider
 * and two contact values. On Yes, a relative path from the package is appended to the package's
 * folder. If that file exists it is started through the shell and the form hides itself; otherwise
 * an error box is shown. The title label and panel1 share one drag state that moves the borderless
 * form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using System.Text;
using System.Xml.XPath;
using System.Data.OleDb;
using PPDB_DAL;
using System.IO;
using System.Data;
using System.Reflection;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Win32;
using FlashReportSubSystem;
using CrystalDecisions.CrystalReports.Engine;

namespace Flash
{
	public partial class Report_Importer : System.Windows.Forms.Form
	{		
	
		/// <summary>
		/// Added to the cursor's screen position to give the form's new top-left while dragging;
		/// with the cursor at (500,300) and an offset of (-20,-10) the form moves to (480,290).
		/// </summary>
		private Point mouseOffset;
		/// <summary>
		/// Gates the drag in the MouseMove handlers; a left-button release over label1 or panel1
		/// clears it.
		/// </summary>
		private bool isMouseDown = false;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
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

		public Report_Importer()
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
        /// Limits the dialog to .xfm files and copies FileName into the box without checking the
        /// dialog result, so a cancel leaves whatever FileName already held, which button2 then
        /// screens.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.Filter = "Flash Setup Module Files (*.xfm)|*.xfm";
            openFileDialog1.ShowDialog();

            textBox1.Text = openFileDialog1.FileName.ToString();
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            // An empty box or a bare drive root counts as no selection; the user is told to pick a
            // file and nothing is read.
            if (textBox1.Text.ToString() == @"C:\" || textBox1.Text.ToString() == "")
            {
                FlashBox Error_1 = new FlashBox("Please select an xfm file to import.", "Flash!");
                Error_1.ShowDialog();
                Error_1.Close();
                return;
            }            
 
            StringBuilder sb = new StringBuilder();
            
            DataSet dsTemp = new DataSet();            
            // ReadXml infers tables from the file's element structure. A file that does not parse,
            // or yields fewer than two tables or too few columns, throws out of this handler
            // because nothing here catches it.
            FileStream fsT = new FileStream(textBox1.Text, FileMode.Open, FileAccess.Read);
            dsTemp.ReadXml(fsT);

            sb.Append("You have chosen to install a Flash! report module.");
            sb.Append("\r\n");
            sb.Append("This module is named:");
            sb.Append("\r\n");
            // Column 5 of table 0, row 0 is the module name; column 2 of the same row is the
            // description, and columns 0 to 2 of table 1, row 0 give the provider and its two
            // contact values.
            sb.Append(dsTemp.Tables[0].Rows[0].ItemArray.GetValue(5).ToString());
            sb.Append("\r\n");
            sb.Append("This module has the following description:");
            sb.Append("\r\n");
            sb.Append("\r\n");
            sb.Append(dsTemp.Tables[0].Rows[0].ItemArray.GetValue(2).ToString());
            sb.Append("\r\n");
            sb.Append("\r\n");
            sb.Append("This module is provided by:");
            sb.Append("\r\n");
            sb.Append(dsTemp.Tables[1].Rows[0].ItemArray.GetValue(0).ToString());
            sb.Append("\r\n");
            sb.Append("They may be contacted at:");
            sb.Append("\r\n");
            sb.Append(dsTemp.Tables[1].Rows[0].ItemArray.GetValue(1).ToString());
            sb.Append("\r\n");
            sb.Append("or:");
            sb.Append("\r\n");
            sb.Append(dsTemp.Tables[1].Rows[0].ItemArray.GetValue(2).ToString());
            sb.Append("\r\n");
            sb.Append("\r\n");
            sb.Append("Are you sure you want to install this module?");

            // Yes/No question box; only a Yes result proceeds to the install step, and any other
            // result leaves the form open.
            FlashBox F = new FlashBox(sb.ToString(), "Confirm Installation", FlashBox.Button_Show_Types.Yes_No, FlashBox.Image_Types.Question);
            DialogResult R = F.ShowDialog();
            F.Close();

            if (R == DialogResult.Yes)
            {
                // GetDirectoryName drops the trailing separator, so the package's column 3 value
                // must start with one: a package in C:\pkg with "\setup.exe" resolves to
                // C:\pkg\setup.exe.
                string strCurrentDir = System.IO.Path.GetDirectoryName(textBox1.Text);
                strCurrentDir += dsTemp.Tables[0].Rows[0].ItemArray.GetValue(3).ToString();

                // The executable is started only when the resolved path exists; otherwise the user
                // gets an installation error and the form stays open for another try.
                if (File.Exists(strCurrentDir))
                {
                    // Shell execution lets the operating system open the path as it would from
                    // Explorer; Process.Start returns at once without waiting for the installer.
                    ProcessStartInfo startInfo = new ProcessStartInfo(strCurrentDir);
                    startInfo.UseShellExecute = true;
                    startInfo.CreateNoWindow = true;
                    Process.Start(startInfo);
                    // Hiding rather than closing ends the modal ShowDialog in the caller, which
                    // then closes this form itself.
                    this.Hide();
                }
                else
                {
                    FlashBox Error_2 = new FlashBox(@"The executable file defined in your package could not be found.", "Installation Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error);
                    Error_2.ShowDialog();
                    Error_2.Close();
                }
            }
        }

        /// <summary>
        /// Dismisses the form without reading or launching anything.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Sets Cancel so a caller checking DialogResult sees the dialog was dismissed.
        /// </summary>
        private void button9_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        /// <summary>
        /// While the drag flag is set, each move places the form at the cursor position shifted by
        /// mouseOffset, so the grab point stays under the pointer.
        /// </summary>
        private void label1_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        /// <summary>
        /// Only a left-button release ends the drag; other buttons leave the flag as it is.
        /// </summary>
        private void label1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        /// <summary>
        /// Same drag behaviour as the label handler, so the form can be moved from either control.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        /// <summary>
        /// Mirrors label1_MouseUp so releasing over the panel also ends the drag.
        /// </summary>
        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }        
	}
}
