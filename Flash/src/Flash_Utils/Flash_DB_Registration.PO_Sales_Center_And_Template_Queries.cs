/*
 * Calls SQL Server stored procedures about purchase orders, customer orders, broker statuses,
 * sales centers, order templates and price or tax sums, one private static method per procedure,
 * all built on the same sequence. A method receives a closed SqlConnection and opens it. It builds
 * a StoredProcedure command with a return-value parameter plus one integer input, or two date
 * inputs in the two date-based methods. It then either copies the first result set into the
 * caller's DataTable or, when that table is null, executes without reading rows. The connection is
 * closed again whether the call returns or throws, the method's result is the integer return
 * status reported by the procedure, and the connection passed in is the only state that carries
 * between calls.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Flash_Utils
{
    public partial class Flash_DB_Registration
    {
        /// <summary>
        /// Runs Flash_Broker_Order_PO_Members_For_Recieving for one customer order and returns the
        /// procedure's return status. With a non-null table, the table is emptied and refilled with
        /// the procedure's first result set, columns included; with a null table, the procedure
        /// still runs but any rows it selects are discarded. The connection must arrive closed and
        /// leaves closed, so several of these calls cannot share one open session.
        /// </summary>
        private static Int32 Flash_Order_Get_POs_For_Recieving(SqlConnection connection, ref DataTable table, Int32 Customer_Order_ID)
        {
            // Only the starting value of the return parameter; the value handed back is read from
            // @RETURN_VALUE after execution, not taken from this local as set here.
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            // A null connection is rejected with ArgumentException, not ArgumentNullException,
            // before its State is touched, which would otherwise throw NullReferenceException.
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            // Only ConnectionState.Closed is accepted: Open, Connecting, Executing, Fetching or
            // Broken all fall to the else branch and throw. This lets the method own the whole
            // open-to-close lifetime without closing a connection the caller was still using.
            if (connection.State == ConnectionState.Closed)
            {
                // Open sits outside the try, so if it throws, for example on a login failure, no
                // command or reader exists yet and the finally block does not run; the exception
                // reaches the caller directly.
                connection.Open();
                try
                {
                // The procedure name differs from the method name. With
                // CommandType.StoredProcedure, SqlClient treats the text as a procedure name and
                // binds parameters by name, so @Customer_Order must match the procedure's declared
                // parameter exactly.
                myCommand = new SqlCommand("Flash_Broker_Order_PO_Members_For_Recieving", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                // Declared with direction ReturnValue, this parameter receives the integer the
                // procedure ends with; the 0 assigned to it is not sent to the server.
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                // Size 4 is the byte width of SQL int. Customer_Order_ID is sent unchanged, so 0
                // or a negative ID reaches the procedure without any check here.
                myCommand.Parameters.Add("@Customer_Order", SqlDbType.Int, 4);
                myCommand.Parameters["@Customer_Order"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Customer_Order"].Value = Customer_Order_ID;
                // A null table selects the ExecuteNonQuery path: the procedure runs for its
                // effects and return status only, and reader stays null, so the copy block below
                // and the reader cleanup in finally are both skipped.
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                if (table != null && reader != null)
                {
                    // Both the old rows and the old columns are dropped, so whatever schema the
                    // caller set up is replaced by the shape of this result set. A table passed in
                    // with rows comes back empty if the procedure selects none.
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // GetFieldType gives the CLR type for the SQL column, e.g. int becomes
                        // Int32 and nvarchar becomes String, so typed access on the filled table
                        // must use those types.
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        // Column names come straight from the result set. Two result columns with
                        // the same name make Columns.Add throw DuplicateNameException, and the
                        // finally block then closes the reader and connection before the exception
                        // reaches the caller.
                        table.Columns.Add(Name, ty);
                    }
                    // Read advances one row at a time until the first result set is exhausted.
                    // NextResult is never called, so any further result sets from the procedure
                    // are skipped.
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        // A fresh array per row, sized to FieldCount, lets GetValues copy every
                        // column in order, and SQL NULLs arrive as DBNull.Value and are stored
                        // that way. For a three-column result, items holds three objects that
                        // ItemArray assigns to columns 0, 1 and 2.
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    // The reader must be closed before @RETURN_VALUE is read. SqlClient fills
                    // return and output parameters only once the reader is closed, so reading
                    // earlier would not yet give the procedure's status.
                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                // SQL Server procedure return statuses are int, and a procedure that ends without
                // an explicit RETURN value reports 0, so the cast unboxes an Int32. The value
                // stays on the command after the connection has been closed.
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    // On the success path the reader and connection are already closed, and
                    // closing them again has no effect. On the exception path this is where they
                    // actually get closed, and the command is disposed in both cases.
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        private static Int32 Flash_Get_Vendor_PO_Items_Details(SqlConnection connection, ref DataTable table, Int32 Vendor_PO_ID)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_Get_Vendor_PO_Items_Details", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                // The _1 suffix is part of the name the procedure must declare; renaming either
                // side makes the call fail with a SqlException.
                myCommand.Parameters.Add("@Vendor_PO_ID_1", SqlDbType.Int, 4);
                myCommand.Parameters["@Vendor_PO_ID_1"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Vendor_PO_ID_1"].Value = Vendor_PO_ID;
                // table is passed by ref but never reassigned here. The caller's own DataTable
                // instance is cleared and refilled in place, so every other reference to that
                // object sees the new contents.
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    // Columns are built before any row is created because NewRow takes its shape
                    // from the table's current columns, and ItemArray throws if given more values
                    // than there are columns.
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                // If the procedure finishes with RETURN 5, this returns 5 whether or not table was
                // supplied; the rows in table and the return status are independent outputs.
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        private static Int32 Flash_Get_Customer_Orders_By_Status(SqlConnection connection, ref DataTable table, Int32 Status_ID)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            // A Broken connection is not Closed either, so a connection left broken by an earlier
            // failure must be closed by the caller before it can be passed here again.
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_Get_Customer_Orders_By_Status", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                myCommand.Parameters.Add("@Status_1", SqlDbType.Int, 4);
                myCommand.Parameters["@Status_1"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Status_1"].Value = Status_ID;
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                // reader is non-null exactly when table was non-null and ExecuteReader returned,
                // since ExecuteReader either yields a reader or throws.
                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    // If the procedure selects no rows, the loop body never runs and table ends
                    // with the result set's columns but zero rows.
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        static private Int32 Flash_Broker_Default_Statuses(SqlConnection connection, ref DataTable table, Int32 Broker_ID)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Get_Broker_Default_Statuses", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                myCommand.Parameters.Add("@Broker_ID_1", SqlDbType.Int, 4);
                myCommand.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Broker_ID_1"].Value = Broker_ID;
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    while (reader.Read())
                    {
                        // NewRow returns a detached row shaped like the table, and the row becomes
                        // part of table only at Rows.Add. Rows added this way stay in the Added
                        // row state because AcceptChanges is not called.
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        private static Int32 Flash_Count_Sales_Center_Bindings(SqlConnection connection,ref DataTable table, Int32 Category_ID)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");               
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_Count_Sales_Center_Bindings", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                // This parameter carries a _2 suffix, while the other single-input methods here
                // use _1 or none. The name must match the procedure's declaration, not this
                // method's argument name.
                myCommand.Parameters.Add("@Category_2", SqlDbType.Int,4);
                myCommand.Parameters["@Category_2"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Category_2"].Value = Category_ID;
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }

                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                // The status is whatever the procedure returns; this method counts nothing itself,
                // not even the rows it copied into table.
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /// <summary>
        /// Runs Flash_Count_Todays_Sales_Activity, a singular procedure name, for the calendar day
        /// of TheDate. It sends that day as both the starting and ending date and returns the
        /// procedure's status while optionally filling table.
        /// </summary>
        private static Int32 Flash_Count_Todays_Sales_Activities(SqlConnection connection, ref DataTable table, DateTime TheDate)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_Count_Todays_Sales_Activity", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                // Both date parameters are SQL datetime; for a fixed-length type like this the
                // size argument 4 does not limit the value sent.
                myCommand.Parameters.Add("@Starting_Date_1", SqlDbType.DateTime, 4);
                myCommand.Parameters["@Starting_Date_1"].Direction = ParameterDirection.Input;
                // TheDate.Date drops the time of day. A TheDate of 14:30 on some day becomes 00:00
                // on that same day, and that midnight value goes into both @Starting_Date_1 and
                // @Ending_Date_2, so the two bounds are equal.
                myCommand.Parameters["@Starting_Date_1"].Value = TheDate.Date;
                myCommand.Parameters.Add("@Ending_Date_2", SqlDbType.DateTime, 4);
                myCommand.Parameters["@Ending_Date_2"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Ending_Date_2"].Value = TheDate.Date;
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /// <summary>
        /// Runs Flash_Get_Sales_Center_Blanks with the same pair of date parameters as
        /// Flash_Count_Todays_Sales_Activities, both set from the calendar day of TheDate, and
        /// returns the procedure's status.
        /// </summary>
        private static Int32 Flash_Sales_Centers_Blanks_List(SqlConnection connection, ref DataTable table, DateTime TheDate)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_Get_Sales_Center_Blanks", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                myCommand.Parameters.Add("@Starting_Date_1", SqlDbType.DateTime, 4);
                myCommand.Parameters["@Starting_Date_1"].Direction = ParameterDirection.Input;
                // No time-zone conversion happens here: .Date keeps the day exactly as TheDate
                // carries it. A caller passing a UTC value and one passing local time can
                // therefore reach different days near midnight.
                myCommand.Parameters["@Starting_Date_1"].Value = TheDate.Date;
                myCommand.Parameters.Add("@Ending_Date_2", SqlDbType.DateTime, 4);
                myCommand.Parameters["@Ending_Date_2"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Ending_Date_2"].Value = TheDate.Date;
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        private static Int32 Flash_Sales_Centers_List(SqlConnection connection, ref DataTable table, Int32 Broker_ID )
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");               
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_Get_Sales_Centers_List", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                myCommand.Parameters.Add("@Broker_ID_1", SqlDbType.Int,4);
                myCommand.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Broker_ID_1"].Value = Broker_ID;
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                if (table != null && reader != null)
                {
                    // Because the table is cleared first, calling this twice with the same
                    // DataTable leaves only the second call's rows rather than an accumulation of
                    // both.
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        private static Int32 Flash_Order_Template_Details(SqlConnection connection, ref DataTable table, Int32 Template_ID)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_Order_Template_Details", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                myCommand.Parameters.Add("@Template_ID_1", SqlDbType.Int, 4);
                myCommand.Parameters["@Template_ID_1"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Template_ID_1"].Value = Template_ID;
                if (table != null)
                {
                    // If the procedure raises an error here, ExecuteReader, or ExecuteNonQuery on
                    // the other branch, throws SqlException. table is still untouched at that
                    // point, because clearing starts only after a reader is obtained.
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    // An error raised while rows are streaming surfaces from Read, leaving table
                    // with the new columns and only the rows copied so far.
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }        
        private static Int32 Flash_Order_Templates(SqlConnection connection, ref DataTable table, Int32 Broker_ID)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");               
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_Order_Templates_List", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                myCommand.Parameters.Add("@Broker_ID_1", SqlDbType.Int,4);
                myCommand.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Broker_ID_1"].Value = Broker_ID;
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        // Name is the column name or alias from the procedure's SELECT, so code
                        // reading table by column name depends on those aliases rather than on
                        // anything declared here.
                        table.Columns.Add(Name, ty);
                    }
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        private static Int32 Flash_PO_Details(SqlConnection connection, ref DataTable table, Int32 PO_ID)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_PO_Details", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                myCommand.Parameters.Add("@PO_ID", SqlDbType.Int, 4);
                myCommand.Parameters["@PO_ID"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@PO_ID"].Value = PO_ID;
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        private static Int32 Flash_Order_Get_POs(SqlConnection connection, ref DataTable table ,Int32 Customer_Order_ID)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
             }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_Broker_Order_PO_Members", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value=returnValue;
                myCommand.Parameters.Add("@Customer_Order", SqlDbType.Int,4);
                myCommand.Parameters["@Customer_Order"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Customer_Order"].Value = Customer_Order_ID;
                if (table != null)
                {
                    // The reader streams rows from the server while the loop below runs, so the
                    // connection stays busy with this command until reader.Close.
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }     
        private static Int32 Flash_Broker_New_Order_Status(SqlConnection connection, ref DataTable table, Int32 Broker_ID)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
             }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_Broker_Order_Default_Status", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                myCommand.Parameters.Add("@Broker_ID",SqlDbType.Int,4);
                myCommand.Parameters["@Broker_ID"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Broker_ID"].Value = Broker_ID;
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }

                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }         
        private static Int32 Flash_Holding_Table_Sum(SqlConnection connection, ref DataTable table, Int32 Broker_ID)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_Holding_Table_Price_Sum", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                myCommand.Parameters.Add("@Broker_ID_1", SqlDbType.Int, 4);
                myCommand.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Broker_ID_1"].Value = Broker_ID;
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }

                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        private static Int32 Flash_Customer_Tax_Sum(SqlConnection connection, ref DataTable table, Int32 Customer_ID)
        {
            Int32 returnValue = 0;
            SqlCommand myCommand = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                myCommand = new SqlCommand("Flash_Customer_Tax_Sum", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                myCommand.Parameters.Add("@Customer_ID", SqlDbType.Int, 4);
                myCommand.Parameters["@Customer_ID"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Customer_ID"].Value = Customer_ID;
                if (table != null)
                {
                    reader = myCommand.ExecuteReader();
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }

                if (table != null && reader != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type ty = reader.GetFieldType(i);
                        string Name = reader.GetName(i);
                        table.Columns.Add(Name, ty);
                    }
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        object[] items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        row.ItemArray = items;
                        table.Rows.Add(row);
                    }

                    reader.Close();
                }
                // Close the database connection.
                connection.Close();
                returnValue = (Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    // The reader is closed before the command is disposed, and returnValue has
                    // already been copied out, so nothing after this point depends on myCommand.
                    if (reader != null) reader.Close();
                    if (myCommand != null) myCommand.Dispose();
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
    }
}
