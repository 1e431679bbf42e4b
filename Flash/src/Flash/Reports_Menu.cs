/*
 * Lists report plug-ins recorded in the registry and shows the chosen one in an embedded Crystal
 * Reports viewer. LoadCombo turns each subkey of one key under HKLM into a row of a DataTable
 * bound to the combo box, skipping entries marked not to show. The Run button sizes an empty
 * parameter array from the row's Param_Count and hands it to FillReport. FillReport checks the
 * row's fields and files, loads the plug-in assembly and, through reflection, calls
 * ValidateLicense, ReportCanRun and PopulateParams on each subclass of FlashReportingSubSystem
 * before binding the returned ReportDocument. The import button opens Report_Importer and reloads
 * the list afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Principal;
using System.Reflection;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.SqlTypes;
using PPDB_DAL;
using Microsoft.Win32;
using FlashReportSubSystem;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace Flash
{
	public partial class Reports_Menu : System.Windows.Forms.Form
	{

		/// <summary>
		/// Screen offset added to the cursor while dragging the form by label3 or panel6.
		/// </summary>
		private Point mouseOffset;
		/// <summary>
		/// Drag flag read by the MouseMove handlers and cleared by a left-button release.
		/// </summary>
		private bool isMouseDown = false;
		/// <summary>
		/// Passed to the plug-in as ReportCanRun's only argument and PopulateParams' first
		/// argument; it is 0 unless a caller sets it before a report is run.
		/// </summary>
		public int CurrentBrokerID = 0;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button9;

		/// <summary>
		/// Reason:Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Reports_Menu()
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

		private void Reports_Menu_Load(object sender, System.EventArgs e)
		{			
			// The list is built once when the form loads; button4_Click_1 calls LoadCombo again
			// after an import.
			LoadCombo();
		}

		/// <summary>
		/// Rebuilds the combo box's data source from the registry; each subkey name is stored as
		/// the GUID and its named values fill the other columns.
		/// </summary>
		private void LoadCombo()
		{
            RegistryKey rk = Registry.LocalMachine;
            // Opened read-only; a missing key is created below so that GetSubKeyNames has a key to
            // read and the list comes up empty instead of failing.
            rk = rk.OpenSubKey(@"Software\BriraLio\Flash\1.0\Reports", false);

            if (rk == null)
            {
                rk = Registry.LocalMachine;
                rk = rk.CreateSubKey(@"Software\BriraLio\Flash\1.0\Reports");
            }

            string[] keyNames = rk.GetSubKeyNames();

            // Column order is relied on by position elsewhere: FillReport reads indexes 1 to 7 and
            // button3_Click reads index 8 (Param_Count), so adding or moving a column shifts those
            // reads.
            DataTable TableX = new DataTable();
            TableX.Columns.Add("ID", System.Type.GetType("System.Int32"));
            TableX.Columns.Add("GUID", System.Type.GetType("System.String"));
            TableX.Columns.Add("Name", System.Type.GetType("System.String"));
            TableX.Columns.Add("Version", System.Type.GetType("System.String"));
            TableX.Columns.Add("License", System.Type.GetType("System.String"));
            TableX.Columns.Add("Install_Base", System.Type.GetType("System.String"));
            TableX.Columns.Add("Author", System.Type.GetType("System.String"));
            TableX.Columns.Add("Assembly_Path", System.Type.GetType("System.String"));
            TableX.Columns.Add("Param_Count", System.Type.GetType("System.String"));

            // Counts only rows actually added, so ID equals the row's index in TableX. With
            // subkeys A (hidden), B and C, B gets ID 0 and C gets ID 1, and FillReport's
            // Rows[SelectedValue] lands on the right row.
            int counter = 0;
            for (int i = 0; i < keyNames.Length; i++)
            {
                string strShowinMenu = "";
                string strTitle = "";
                string strGUID = "";
                string strVersion = "";
                string strLicense = "";
                string strInstallBase = "";
                string strAuthor = "";
                string strAssemblyPath = "";
                string strParamCount = "";

                RegistryKey rk2 = Registry.LocalMachine;
                // Each entry is reopened by full path read-only; the subkey name itself becomes
                // the GUID column.
                rk2 = rk2.OpenSubKey(@"Software\BriraLio\Flash\1.0\Reports\" + keyNames.GetValue(i).ToString(), false);
                // An absent value yields the text NULL rather than an empty string, so
                // FillReport's empty checks do not catch missing values; only the later
                // File.Exists checks reject a NULL path.
                strTitle = rk2.GetValue("Title", "NULL").ToString();
                strGUID = keyNames.GetValue(i).ToString();
                strVersion = rk2.GetValue("Version", "NULL").ToString();
                strLicense = rk2.GetValue("License", "NULL").ToString();
                strInstallBase = rk2.GetValue("Install Base", "NULL").ToString();
                strAuthor = rk2.GetValue("Author", "NULL").ToString();
                strAssemblyPath = rk2.GetValue("Assembly_Path", "NULL").ToString();
                strParamCount = rk2.GetValue("Param_Count", "NULL").ToString();
               
                // A missing Show_In_Menu value reads as NULL and therefore counts as shown.
                strShowinMenu = rk2.GetValue("Show_In_Menu", "NULL").ToString();                

                // Exact, case-sensitive match: only the value No hides an entry, and hidden
                // entries take no ID.
                if (strShowinMenu != "No")
                {
                    TableX.Rows.Add(
                        counter,
                        strGUID,
                        strTitle,
                        strVersion,
                        strLicense,
                        strInstallBase,
                        strAuthor,
                        strAssemblyPath,
                        strParamCount);

                    counter = counter + 1;
                }
            }

            // Assigning a new table replaces any earlier list and resets the selection, so a
            // reload after an import starts from the first entry.
            comboBox1.DataSource = TableX;
            // A DataColumn with no expression stringifies to its name, so these bind display to
            // Name and value to ID.
            comboBox1.DisplayMember = TableX.Columns[2].ToString();
            comboBox1.ValueMember = TableX.Columns[0].ToString();
		}        

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Prints whatever the viewer currently holds; it does not run the selected report
			// again.
			crystalReportViewer1.PrintReport();
		}

		/// <summary>
		/// Prepares the parameter array for the selected report and runs it.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			DataTable TableX = (DataTable)comboBox1.DataSource;

			// With no data source or no selection there is no row to index, so nothing runs.
			if (TableX == null || comboBox1.SelectedValue == null)
				return;

			int Param_Count = 0;
			// Column 8 is Param_Count. A failed parse leaves 0, so a value of NULL or text gives
			// an empty array, while "3" gives three null entries.
			int.TryParse(TableX.Rows[Convert.ToInt32(comboBox1.SelectedValue)].ItemArray.GetValue(8).ToString(), out Param_Count);

			// The array holds only nulls; its length tells PopulateParams how many parameters the
			// report declared.
			string[] SP_Params = new string[Param_Count];
			FillReport(SP_Params);        
		}

        /// <summary>
        /// Validates the selected row, loads its plug-in and binds the report. Every failure shows
        /// a message box and returns early, leaving the viewer hidden.
        /// </summary>
        public void FillReport(string[] SP_Params_In)
        {
            // Hidden first so that no early return leaves an earlier report on screen; it is made
            // visible only after a new ReportSource is set.
            crystalReportViewer1.Visible = false;

            DataTable TableX = (DataTable)comboBox1.DataSource;            

            // Starts as an empty document, which is what gets bound if the assembly has no
            // FlashReportingSubSystem subclass.
            CrystalDecisions.CrystalReports.Engine.ReportDocument MyReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

            string strReportGUID = "";
            string strReportTitle = "";
            string strReportVersion = "";            
            string strReportLicense = "";
            string strReportInstallBase = "";
            string strReportAuthor = "";
            string strReportAssemblyPath = "";

            try
            {
                // SelectedValue is the row's ID, which equals its index in TableX; indexes 1 to 7
                // follow the column order set in LoadCombo.
                strReportGUID = TableX.Rows[Convert.ToInt32(comboBox1.SelectedValue)].ItemArray.GetValue(1).ToString();
                strReportTitle = TableX.Rows[Convert.ToInt32(comboBox1.SelectedValue)].ItemArray.GetValue(2).ToString();
                strReportVersion = TableX.Rows[Convert.ToInt32(comboBox1.SelectedValue)].ItemArray.GetValue(3).ToString();
                strReportLicense = TableX.Rows[Convert.ToInt32(comboBox1.SelectedValue)].ItemArray.GetValue(4).ToString();
                strReportInstallBase = TableX.Rows[Convert.ToInt32(comboBox1.SelectedValue)].ItemArray.GetValue(5).ToString();
                strReportAuthor = TableX.Rows[Convert.ToInt32(comboBox1.SelectedValue)].ItemArray.GetValue(6).ToString();
                strReportAssemblyPath = TableX.Rows[Convert.ToInt32(comboBox1.SelectedValue)].ItemArray.GetValue(7).ToString();
            }
            catch (ArgumentException ArgumentException_obj)
            {
                // Any failure while reading the row shows the same message box with the exception
                // attached for its details button.
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, ArgumentException_obj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (FormatException FormatException_obj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, FormatException_obj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (OverflowException OverflowException_obj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, OverflowException_obj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (IndexOutOfRangeException IndexOutOfRangeException_obj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, IndexOutOfRangeException_obj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (Exception Exception_obj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, Exception_obj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }

            // GUID, title, license, install base and assembly path must be non-empty; version and
            // author are read but not checked.
            if (strReportGUID == "")
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }

            if (strReportTitle == "")
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }

            if (strReportLicense == "")
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }

            if (strReportInstallBase == "")
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }

            if (strReportAssemblyPath == "")
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }

            // The install base must name an existing file because it is handed to PopulateParams;
            // checking before the load avoids loading an assembly for a report that cannot run.
            if (!File.Exists(strReportInstallBase))
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }

            // LoadFrom below needs an existing path; a NULL or stale registry value stops here.
            if (!File.Exists(strReportAssemblyPath))
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }

            // Validate Report License
            
            try
            {
          
                // LoadFrom loads by path; a load failure lands in the FileNotFound, FileLoad,
                // BadImageFormat or Security handlers below.
                Assembly report_assembly = Assembly.LoadFrom(strReportAssemblyPath);            

                // Every type deriving from FlashReportingSubSystem is processed in turn; when
                // several pass, each overwrites MyReport, so the last one's document is shown.
                foreach (Type t in report_assembly.GetTypes())
                {
                    if (t.IsSubclassOf(typeof(FlashReportSubSystem.FlashReportingSubSystem)))
                    {
                        object[] pmArr = new object[1];
                        // ValidateLicense receives the registry's license string as its single
                        // argument.
                        pmArr.SetValue(strReportLicense, 0);

                        // Arguments for PopulateParams: broker ID, install base path and the
                        // parameter array from button3_Click.
                        Object[] myArr = new Object[3] { CurrentBrokerID, strReportInstallBase, SP_Params_In };

                        // Needs a public parameterless constructor; without one the call throws
                        // MissingMethodException, which is handled below.
                        object o = Activator.CreateInstance(t);
                        // Looked up by name only, so an overloaded method throws
                        // AmbiguousMatchException. A missing method gives null and fails on
                        // Invoke, ending in the general Exception handler.
                        MethodInfo m = t.GetMethod("ValidateLicense");
                        // The result is cast straight to bool; a different return type throws
                        // InvalidCastException, which only the general handler catches.
                        bool L_Pass = (bool)m.Invoke(o, pmArr);

                        if (L_Pass)
                        {
                            // Ensure report can run
                            object[] ObjArr = new object[ 1] { CurrentBrokerID };

                            string strMessage = "";
                            MethodInfo m1 = t.GetMethod("ReportCanRun");
                            // An empty string means the report can run; any other text lists the
                            // missing data and is shown to the user.
                            strMessage = (string)m1.Invoke(o, ObjArr);

                            if (strMessage == "")                            
                            {

                                MethodInfo m2 = t.GetMethod("PopulateParams");
                                // PopulateParams must return a ReportDocument; anything else fails
                                // the cast and lands in the general handler.
                                MyReport = (CrystalDecisions.CrystalReports.Engine.ReportDocument)m2.Invoke(o, myArr);
                            }
                            else
                            {
                                // The plug-in's message is inserted verbatim after the fixed
                                // explanation, and no report is bound.
                                FlashBox Non_Fatal = new FlashBox($"Flash! is unable to load this report because data required to run it is missing.\r\n\r\nThe missing Data is as follows:\r\n{strMessage.ToString()}",
                                        "Flash!");

                                Non_Fatal.ShowDialog();
                                Non_Fatal.Close();
                                return;
                            }
                        }
                        else
                        {
                            // A false license result names the report title and author from the
                            // registry row and stops before ReportCanRun is called.
                            FlashBox Non_Fatal = new FlashBox("Your license is not valid for the report: \r\n" + strReportTitle
                                + "\r\n" + "Please contact your report vendor: " + strReportAuthor,
                                "Invalid Report License", FlashButtonTypes.bt_OK, FlashImageType.i_Error);

                            Non_Fatal.ShowDialog();
                            Non_Fatal.Close();
                            return;
                        }
                    }
                }
            }
            catch (ArgumentNullException ArgumentNullExceptionObj)
            {
                // Derived exception types are caught before their bases (ArgumentNullException
                // before ArgumentException; MethodAccess and MissingMethod before MemberAccess),
                // as C# requires. Every handler shows the same message with the exception
                // attached.
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, ArgumentNullExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (FileNotFoundException FileNotFoundExceptionObj)
            {
                // Also raised when the assembly exists but a file it depends on cannot be found.
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, FileNotFoundExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (BadImageFormatException BadImageFormatExceptionObj)
            {
                // Raised when the file at the assembly path is not a loadable .NET assembly.
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, BadImageFormatExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (System.Security.SecurityException SecurityExceptionObj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, SecurityExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (FileLoadException FileLoadExceptionObj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, FileLoadExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (ArgumentException ArgumentExceptionObj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, ArgumentExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (NotSupportedException NotSupportedExceptionObj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, NotSupportedExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (TargetInvocationException TargetInvocationExceptionObj)
            {
                // Exceptions thrown inside the plug-in's own methods arrive wrapped in this type,
                // with the plug-in's error as the inner exception.
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, TargetInvocationExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (MethodAccessException MethodAccessExceptionExceptionObj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, MethodAccessExceptionExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (MissingMethodException MissingMethodExceptionObj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, MissingMethodExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (AmbiguousMatchException AmbiguousMatchExceptionObj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, AmbiguousMatchExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (TargetException TargetExceptionObj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, TargetExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (MemberAccessException MemberAccessExceptionObj)
            {
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, MemberAccessExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (TargetParameterCountException TargetParameterCountExceptionObj)
            {
                // Raised when a plug-in method's parameter count differs from the argument arrays
                // built above.
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, TargetParameterCountExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }
            catch (Exception ExceptionObj)
            {
                // Catches everything else, including the null-method and cast failures noted
                // above.
                FlashBox Non_Fatal = new FlashBox(
                        "Flash! encountered an exception. Your report .dll file is corrupt.\r\nClick details to see the details of this exception.",
                        "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, ExceptionObj);

                Non_Fatal.ShowDialog();
                Non_Fatal.Close();
                return;
            }

            // Reached only when no step returned early; with no matching type this binds the empty
            // document created at the start.
            this.crystalReportViewer1.ReportSource = MyReport;
            crystalReportViewer1.Visible = true;

            // Sets the viewer's zoom to 85 percent.
            crystalReportViewer1.Zoom(85);  
        }

		private void button2_Click(object sender, System.EventArgs e)
		{
			// Hides the menu without disposing it.
			this.Hide();
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			// Opens the importer modally; this form's list is not reloaded afterwards.
			Report_Importer R = new Report_Importer();
			R.ShowDialog();
			R.Close();
		}

		private void button4_Click_1(object sender, System.EventArgs e)
		{
			// Blocks until the importer hides itself after starting an installer or is dismissed.
			Report_Importer R = new Report_Importer();
			R.ShowDialog();
			R.Close();
			// Report_Importer hides itself, which under Mono leaves this form disabled.
			this.Enabled = true;
			// Reads the registry again so the list matches what is currently installed.
			this.LoadCombo();
		}

		private void button9_Click(object sender, System.EventArgs e)
		{
			// Sets Cancel so a caller checking DialogResult sees the menu was dismissed.
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		private void label3_MouseMove(object sender, MouseEventArgs e)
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

		private void label3_MouseUp(object sender, MouseEventArgs e)
		{
			// Only a left-button release ends the drag.
			if (e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}

		/// <summary>
		/// Same drag handling as label3, so the form can be moved from either control.
		/// </summary>
		private void panel6_MouseMove(object sender, MouseEventArgs e)
		{
			if(isMouseDown)
			{
				Point mousePos = Control.MousePosition;			
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);							
				Location = mousePos;
			}		
		}

		private void panel6_MouseUp(object sender, MouseEventArgs e)
		{
			// Mirrors label3_MouseUp so releasing over the panel also ends the drag.
			if (e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}
	}
}
