/*
 * Wraps a set of stored procedures that each insert one broker-related row: tax centers, user
 * permissions, addresses and their broker links, invoice and PO notes, static and floating fees,
 * and three kinds of status name. Every method follows the same sequence. It rejects a null
 * connection, requires the connection to be closed, opens it, builds a StoredProcedure command
 * named after the method, and binds a return-value parameter and typed inputs. It then executes,
 * closes the connection in a finally block, and returns the procedure's RETURN status as an int.
 * The methods share no state, so they can be called in any order, provided the connection is
 * closed at each call.
 */
namespace PPDB_DAL.Makers {
	using System.Data.SqlClient;
	using System.Data;
	using PPDB_DAL.Exceptions.Misc;

	public partial class PPDB_DAL_Broker_Maker {
	
		//Section_CRUD			
		private static int insert_Tax_Centers_1(SqlConnection connection
                                              , System.Data.DataTable table
                                              , int Broker_ID_1
                                              , string Tax_Center_Name_2
                                              , string Tax_Center_Description_3
                                              , string Tax_Center_Percentage_4) {
            // i first seeds @RETURN_VALUE and is later overwritten with the procedure's RETURN
            // status, so 0 is only the starting value, not a fallback result.
            int i = 0;
                        // command is declared outside the try so the return parameter can still be
                        // read from it after the finally block has closed the connection.
                        SqlCommand command = null;


                        // A null connection raises ArgumentException, not ArgumentNullException,
                        // so callers that filter exceptions by type must catch ArgumentException.
                        if (connection == null) {
                            throw new System.ArgumentException("The connection object cannot be null");
                            }

                        // The method owns the connection's open/close cycle. It accepts only a
                        // Closed connection, opens it here and closes it in the finally. An Open,
                        // Connecting or Broken connection goes to the else branch and throws, so
                        // two of these inserts cannot run inside one caller-held open connection.
                        if (connection.State == System.Data.ConnectionState.Closed) {
                            // Open sits before the try, so if opening fails there is nothing to
                            // close, and the exception from Open reaches the caller unchanged.
                            connection.Open();
                            try {
				            // With CommandType.StoredProcedure the text is the procedure's name,
				            // and SqlClient binds each parameter by its name rather than by its
				            // position in the collection.
				            command = new SqlCommand("insert_Tax_Centers_1", connection);
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                                    
                            // A ReturnValue parameter receives the integer from the procedure's
                            // RETURN statement. It is separate from any row count or result set
                            // the procedure produces.
                            command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                            command.Parameters["@RETURN_VALUE"].Value = i;
                                    
							// Direction Input is already the default for a new SqlParameter; here
							// it is set explicitly on every input.
							command.Parameters.Add("@Broker_ID_1", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
							
							// With Size 100 a longer string is cut to its first 100 characters
							// before it is sent. A 120-character name therefore arrives as 100
							// characters, with no error raised here.
							command.Parameters.Add("@Tax_Center_Name_2", SqlDbType.NVarChar, 100).Direction = ParameterDirection.Input;
							// A null string leaves Value null, which SqlClient treats as a
							// parameter not supplied (not as DBNull). The call then succeeds only
							// if the procedure gives this parameter a default.
							command.Parameters["@Tax_Center_Name_2"].Value = Tax_Center_Name_2;
							
							command.Parameters.Add("@Tax_Center_Description_3", SqlDbType.NVarChar, 250).Direction = ParameterDirection.Input;
							command.Parameters["@Tax_Center_Description_3"].Value = Tax_Center_Description_3;
							
							// The percentage travels as text of up to 50 characters. Nothing here
							// parses it or checks its range, so any format rule belongs to the
							// procedure.
							command.Parameters.Add("@Tax_Center_Percentage_4", SqlDbType.NVarChar, 50).Direction = ParameterDirection.Input;
							command.Parameters["@Tax_Center_Percentage_4"].Value = Tax_Center_Percentage_4;
							
					// Only the nullness of table is tested. A non-null table selects
					// ExecuteReader, and its rows or columns are neither read nor filled. Null
					// selects ExecuteNonQuery. On both paths the only value handed back is the
					// return status.
					if(table != null) {
						// On this path there is no try block, so a SqlException reaches the caller
						// unwrapped, after the connection is closed.
						command.ExecuteReader();
						} else {
							try {
								// On this path any exception is written to the console and
								// rethrown, after the connection is closed.
								command.ExecuteNonQuery();
								} catch(System.Exception sqex) {
									System.Console.WriteLine(sqex.ToString());
									// A bare throw keeps the original exception type and stack
									// trace. The other methods in this class instead wrap
									// ExecuteNonQuery errors in PPDB_DAL exception types.
									throw;
									}
							}
                            } finally {
                                // Close runs after success and after any exception raised once the
                                // connection is open. It leaves the connection Closed, so the same
                                // object can be passed straight to another of these methods.
                                connection.Close();
                            }
                            // This read is outside the try. The unboxing cast needs the parameter
                            // to hold a boxed int, and a failure here is not caught by any handler
                            // in the method.
                            i = (int)command.Parameters["@RETURN_VALUE"].Value;
							return (i);
							} else {
								// Reached for any state other than Closed. For example, passing a
								// connection the caller already opened lands here before any
								// command is built.
								throw new System.ArgumentException("The connection must be closed when calling this method.");
                    }
   		}    
		/// <summary>
		/// Same shape as insert_Tax_Centers_1 but with one int input. Its ExecuteNonQuery errors
		/// are translated into PPDB_DAL exception types instead of being printed and rethrown.
		/// </summary>
		private static int insert_User_Permissions_1(SqlConnection connection
                                              , System.Data.DataTable table
                                              , int Permissions_ID_1) {
            // As in every method here, i is only the seed for @RETURN_VALUE.
            int i = 0;
                        SqlCommand command = null;


                        if (connection == null) {
                            throw new System.ArgumentException("The connection object cannot be null");
                            }

                        if (connection.State == System.Data.ConnectionState.Closed) {
                            // Opening here, and closing in the finally, means each call costs one
                            // open/close round trip on the supplied connection.
                            connection.Open();
                            try {
				            command = new SqlCommand("insert_User_Permissions_1", connection);
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                                    
                            command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                            command.Parameters["@RETURN_VALUE"].Value = i;
                                    
							command.Parameters.Add("@Permissions_ID_1", SqlDbType.Int).Direction = ParameterDirection.Input;
							// The int is boxed into Value. Zero and negative ids are passed
							// through unchecked, so any rule about them lives in the procedure.
							command.Parameters["@Permissions_ID_1"].Value = Permissions_ID_1;
							
					if(table != null) {
						// This branch sits outside the translating try. The same failure therefore
						// surfaces as a raw SqlException when table is non-null, but as
						// PPDB_DAL_SQL_Exception when table is null.
						command.ExecuteReader();
						} else {
							try {
								command.ExecuteNonQuery();
								} catch(SqlException sqex) {
										// SQL errors become PPDB_DAL_SQL_Exception carrying only
										// the message text. The original exception object is not
										// kept; the connection is closed on the way out.
										throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - "+ sqex.Message.ToString());
									}
								  catch(System.Exception ex) {
									    // Any non-SQL failure from ExecuteNonQuery, such as an
									    // InvalidOperationException, becomes
									    // PPDB_DAL_UNKNOWN_SQL_Exception. Only the message text
									    // carries over, and the original type and stack trace are
									    // lost.
									    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - "+ ex.Message.ToString());
									    }
							}
                            } finally {
                                connection.Close();
                            }
                            // The returned int is whatever the procedure passes to RETURN. Its
                            // meaning, whether a new key or a status code, is set by the
                            // procedure, not by this method.
                            i = (int)command.Parameters["@RETURN_VALUE"].Value;
							return (i);
							} else {
								// This guard also keeps the method from closing a connection that
								// some other code opened and still expects to be open.
								throw new System.ArgumentException("The connection must be closed when calling this method.");
                    }
   		}    
		/// <summary>
		/// Takes ten values in a fixed order. Several neighbours share a type (the city, state and
		/// country strings, and the two post-code ints), so arguments swapped at a call site still
		/// compile and insert the wrong columns.
		/// </summary>
		private static int insert_Address_1(SqlConnection connection
                                              , System.Data.DataTable table
                                              , int Address_Street_Number_1
                                              , string Address_Street_Name_2
                                              , string Address_Street_Sub_Number_3
                                              , string Address_City_4
                                              , string Address_State_5
                                              , int Address_Post_Code_6
                                              , int Address_Post_Sub_Code_7
                                              , string Address_Country_8
                                              , string Address_Note_9
                                              , string Address_Title_10) {
            int i = 0;
                        SqlCommand command = null;


                        if (connection == null) {
                            throw new System.ArgumentException("The connection object cannot be null");
                            }

                        if (connection.State == System.Data.ConnectionState.Closed) {
                            connection.Open();
                            try {
				            command = new SqlCommand("insert_Address_1", connection);
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                                    
                            command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                            command.Parameters["@RETURN_VALUE"].Value = i;
                                    
							// The street number is an int, so a value like 12A has to go through
							// the sub-number string below instead.
							command.Parameters.Add("@Address_Street_Number_1", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Address_Street_Number_1"].Value = Address_Street_Number_1;
							
							command.Parameters.Add("@Address_Street_Name_2", SqlDbType.NVarChar, 100).Direction = ParameterDirection.Input;
							command.Parameters["@Address_Street_Name_2"].Value = Address_Street_Name_2;
							
							// The sub-number is text of up to 50 characters. It is the only place
							// here for non-numeric parts of a street number.
							command.Parameters.Add("@Address_Street_Sub_Number_3", SqlDbType.NVarChar, 50).Direction = ParameterDirection.Input;
							command.Parameters["@Address_Street_Sub_Number_3"].Value = Address_Street_Sub_Number_3;
							
							command.Parameters.Add("@Address_City_4", SqlDbType.NVarChar, 100).Direction = ParameterDirection.Input;
							command.Parameters["@Address_City_4"].Value = Address_City_4;
							
							command.Parameters.Add("@Address_State_5", SqlDbType.NVarChar, 100).Direction = ParameterDirection.Input;
							command.Parameters["@Address_State_5"].Value = Address_State_5;
							
							// Post codes are bound as int, so 02134 and 2134 are the same value by
							// the time they reach this call.
							command.Parameters.Add("@Address_Post_Code_6", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Address_Post_Code_6"].Value = Address_Post_Code_6;
							
							// The post sub-code is a separate int parameter and, like every other
							// input here, is sent even when it is 0.
							command.Parameters.Add("@Address_Post_Sub_Code_7", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Address_Post_Sub_Code_7"].Value = Address_Post_Sub_Code_7;
							
							command.Parameters.Add("@Address_Country_8", SqlDbType.NVarChar, 100).Direction = ParameterDirection.Input;
							command.Parameters["@Address_Country_8"].Value = Address_Country_8;
							
							// The note allows 255 characters, more than any other string in this
							// method. A 300-character note is cut to its first 255.
							command.Parameters.Add("@Address_Note_9", SqlDbType.NVarChar, 255).Direction = ParameterDirection.Input;
							command.Parameters["@Address_Note_9"].Value = Address_Note_9;
							
							// The title is the tenth and last parameter. Adding or removing a
							// column means changing this method's signature, its parameter list
							// and every caller together.
							command.Parameters.Add("@Address_Title_10", SqlDbType.NVarChar, 100).Direction = ParameterDirection.Input;
							command.Parameters["@Address_Title_10"].Value = Address_Title_10;
							
					// As elsewhere, a non-null table takes the reader path, whose errors are not
					// translated.
					if(table != null) {
						command.ExecuteReader();
						} else {
							try {
								command.ExecuteNonQuery();
								} catch(SqlException sqex) {
										throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - "+ sqex.Message.ToString());
									}
								  catch(System.Exception ex) {
									    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - "+ ex.Message.ToString());
									    }
							}
                            } finally {
                                // Closing in the finally also releases the connection when
                                // argument binding above throws, not only when execution fails.
                                connection.Close();
                            }
                            // Whatever the procedure returns is passed through unchanged. This
                            // method does not check whether it is positive or non-zero.
                            i = (int)command.Parameters["@RETURN_VALUE"].Value;
							return (i);
							} else {
								throw new System.ArgumentException("The connection must be closed when calling this method.");
                    }
   		}    
		/// <summary>
		/// Links a broker id to an address id through the procedure. Neither id is validated here,
		/// so existence and duplicate rules are enforced, if at all, by the database.
		/// </summary>
		private static int insert_Broker_Remittance_Address_1(SqlConnection connection
                                              , System.Data.DataTable table
                                              , int Broker_ID_1
                                              , int Address_ID_2) {
            int i = 0;
                        SqlCommand command = null;


                        if (connection == null) {
                            throw new System.ArgumentException("The connection object cannot be null");
                            }

                        if (connection.State == System.Data.ConnectionState.Closed) {
                            connection.Open();
                            try {
				            command = new SqlCommand("insert_Broker_Remittance_Address_1", connection);
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                                    
                            command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                            command.Parameters["@RETURN_VALUE"].Value = i;
                                    
							// Both inputs are plain ints. Calling this twice with the same pair
							// sends two identical calls, and how a duplicate is handled is up to
							// the procedure.
							command.Parameters.Add("@Broker_ID_1", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
							
							command.Parameters.Add("@Address_ID_2", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Address_ID_2"].Value = Address_ID_2;
							
					if(table != null) {
						command.ExecuteReader();
						} else {
							try {
								command.ExecuteNonQuery();
								} catch(SqlException sqex) {
										throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - "+ sqex.Message.ToString());
									}
								  catch(System.Exception ex) {
									    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - "+ ex.Message.ToString());
									    }
							}
                            } finally {
                                connection.Close();
                            }
                            // A duplicate or failed link shows up either as one of the exceptions
                            // above or as a different RETURN value, depending on the procedure.
                            i = (int)command.Parameters["@RETURN_VALUE"].Value;
							return (i);
							} else {
								throw new System.ArgumentException("The connection must be closed when calling this method.");
                    }
   		}    
		/// <summary>
		/// Identical to insert_Broker_Remittance_Address_1 apart from the procedure it calls. A
		/// change to one method's parameters usually has to be mirrored in the other.
		/// </summary>
		private static int insert_Broker_Shipping_Address_1(SqlConnection connection
                                              , System.Data.DataTable table
                                              , int Broker_ID_1
                                              , int Address_ID_2) {
            int i = 0;
                        SqlCommand command = null;


                        if (connection == null) {
                            throw new System.ArgumentException("The connection object cannot be null");
                            }

                        if (connection.State == System.Data.ConnectionState.Closed) {
                            connection.Open();
                            try {
				            // Only this procedure name separates the shipping link from the
				            // remittance link. Pointing it at the wrong name would still compile.
				            command = new SqlCommand("insert_Broker_Shipping_Address_1", connection);
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                                    
                            command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                            command.Parameters["@RETURN_VALUE"].Value = i;
                                    
							command.Parameters.Add("@Broker_ID_1", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
							
							command.Parameters.Add("@Address_ID_2", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Address_ID_2"].Value = Address_ID_2;
							
					if(table != null) {
						command.ExecuteReader();
						} else {
							try {
								command.ExecuteNonQuery();
								} catch(SqlException sqex) {
										throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - "+ sqex.Message.ToString());
									}
								  catch(System.Exception ex) {
									    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - "+ ex.Message.ToString());
									    }
							}
                            } finally {
                                connection.Close();
                            }
                            i = (int)command.Parameters["@RETURN_VALUE"].Value;
							return (i);
							} else {
								throw new System.ArgumentException("The connection must be closed when calling this method.");
                    }
   		}    
		private static int insert_Invoice_Note_1(SqlConnection connection
                                              , System.Data.DataTable table
                                              , int Broker_ID
                                              , string Invoice_Note_Title_1
                                              , string Incoive_Note_Text_2) {
            int i = 0;
                        SqlCommand command = null;


                        if (connection == null) {
                            throw new System.ArgumentException("The connection object cannot be null");
                            }

                        if (connection.State == System.Data.ConnectionState.Closed) {
                            connection.Open();
                            try {
				            command = new SqlCommand("insert_Invoice_Note_1", connection);
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                                    
                            command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                            command.Parameters["@RETURN_VALUE"].Value = i;
                                    
							// The C# argument names match the SQL names exactly, which keeps the
							// by-name binding easy to check against the procedure.
							command.Parameters.Add("@Broker_ID", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_ID"].Value = Broker_ID;
							
							command.Parameters.Add("@Invoice_Note_Title_1", SqlDbType.NVarChar, 100).Direction = ParameterDirection.Input;
							command.Parameters["@Invoice_Note_Title_1"].Value = Invoice_Note_Title_1;
							
							// Note text is limited to 250 characters and the title to 100.
							// Anything longer is cut, not rejected.
							command.Parameters.Add("@Incoive_Note_Text_2", SqlDbType.NVarChar, 250).Direction = ParameterDirection.Input;
							command.Parameters["@Incoive_Note_Text_2"].Value = Incoive_Note_Text_2;
							
					if(table != null) {
						command.ExecuteReader();
						} else {
							try {
								command.ExecuteNonQuery();
								} catch(SqlException sqex) {
										throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - "+ sqex.Message.ToString());
									}
								  catch(System.Exception ex) {
									    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - "+ ex.Message.ToString());
									    }
							}
                            } finally {
                                connection.Close();
                            }
                            i = (int)command.Parameters["@RETURN_VALUE"].Value;
							return (i);
							} else {
								throw new System.ArgumentException("The connection must be closed when calling this method.");
                    }
   		}    
		/// <summary>
		/// Same structure as insert_Invoice_Note_1, but its parameter names carry numeric suffixes
		/// starting at _1.
		/// </summary>
		private static int insert_PO_Note_1(SqlConnection connection
                                              , System.Data.DataTable table
                                              , int Broker_ID_1
                                              , string PO_Note_Title_2
                                              , string PO_Note_Text_3) {
            int i = 0;
                        SqlCommand command = null;


                        if (connection == null) {
                            throw new System.ArgumentException("The connection object cannot be null");
                            }

                        if (connection.State == System.Data.ConnectionState.Closed) {
                            connection.Open();
                            try {
				            command = new SqlCommand("insert_PO_Note_1", connection);
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                                    
                            command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                            command.Parameters["@RETURN_VALUE"].Value = i;
                                    
							command.Parameters.Add("@Broker_ID_1", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
							
							// The PO note title and text use the same 100 and 250 character limits
							// as the invoice note.
							command.Parameters.Add("@PO_Note_Title_2", SqlDbType.NVarChar, 100).Direction = ParameterDirection.Input;
							command.Parameters["@PO_Note_Title_2"].Value = PO_Note_Title_2;
							
							command.Parameters.Add("@PO_Note_Text_3", SqlDbType.NVarChar, 250).Direction = ParameterDirection.Input;
							command.Parameters["@PO_Note_Text_3"].Value = PO_Note_Text_3;
							
					if(table != null) {
						command.ExecuteReader();
						} else {
							try {
								command.ExecuteNonQuery();
								} catch(SqlException sqex) {
										throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - "+ sqex.Message.ToString());
									}
								  catch(System.Exception ex) {
									    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - "+ ex.Message.ToString());
									    }
							}
                            } finally {
                                connection.Close();
                            }
                            i = (int)command.Parameters["@RETURN_VALUE"].Value;
							return (i);
							} else {
								throw new System.ArgumentException("The connection must be closed when calling this method.");
                    }
   		}    
		/// <summary>
		/// Inserts a fixed-amount fee. The amount is the only decimal input among the methods up to
		/// this point in the class.
		/// </summary>
		private static int insert_Static_Broker_Fees_1(SqlConnection connection
                                              , System.Data.DataTable table
                                              , int Broker_ID_1
                                              , string Broker_Fee_Name_2
                                              , string Broker_Fee_Description_3
                                              , decimal Broker_Fee_4) {
            int i = 0;
                        SqlCommand command = null;


                        if (connection == null) {
                            throw new System.ArgumentException("The connection object cannot be null");
                            }

                        if (connection.State == System.Data.ConnectionState.Closed) {
                            connection.Open();
                            try {
				            command = new SqlCommand("insert_Static_Broker_Fees_1", connection);
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                                    
                            command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                            command.Parameters["@RETURN_VALUE"].Value = i;
                                    
							command.Parameters.Add("@Broker_ID_1", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
							
							// The fee name is limited to 50 characters, shorter than the 100
							// allowed for the description below.
							command.Parameters.Add("@Broker_Fee_Name_2", SqlDbType.NVarChar, 50).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_Fee_Name_2"].Value = Broker_Fee_Name_2;
							
							command.Parameters.Add("@Broker_Fee_Description_3", SqlDbType.NVarChar, 100).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_Fee_Description_3"].Value = Broker_Fee_Description_3;
							
							// SqlDbType.Money stores four decimal places and ranges from
							// -922,337,203,685,477.5808 to 922,337,203,685,477.5807. Digits beyond
							// the fourth decimal, as in 12.34567, are not kept exactly.
							command.Parameters.Add("@Broker_Fee_4", SqlDbType.Money).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_Fee_4"].Value = Broker_Fee_4;
							
					if(table != null) {
						command.ExecuteReader();
						} else {
							try {
								command.ExecuteNonQuery();
								} catch(SqlException sqex) {
										throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - "+ sqex.Message.ToString());
									}
								  catch(System.Exception ex) {
									    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - "+ ex.Message.ToString());
									    }
							}
                            } finally {
                                connection.Close();
                            }
                            // The fee amount is not echoed back. Only the procedure's RETURN
                            // status comes out of this method.
                            i = (int)command.Parameters["@RETURN_VALUE"].Value;
							return (i);
							} else {
								throw new System.ArgumentException("The connection must be closed when calling this method.");
                    }
   		}    
		/// <summary>
		/// Mirrors insert_Static_Broker_Fees_1, except that the fourth value is a tax rate rather
		/// than a fixed amount, and it is sent to a different procedure.
		/// </summary>
		private static int insert_Floating_Broker_Fees_1(SqlConnection connection
                                              , System.Data.DataTable table
                                              , int Broker_ID_1
                                              , string Broker_Fee_Name_2
                                              , string Broker_Fee_Description_3
                                              , decimal Broker_Fee_Tax_Rate_4) {
            int i = 0;
                        SqlCommand command = null;


                        if (connection == null) {
                            throw new System.ArgumentException("The connection object cannot be null");
                            }

                        if (connection.State == System.Data.ConnectionState.Closed) {
                            connection.Open();
                            try {
				            command = new SqlCommand("insert_Floating_Broker_Fees_1", connection);
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                                    
                            command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                            command.Parameters["@RETURN_VALUE"].Value = i;
                                    
							command.Parameters.Add("@Broker_ID_1", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
							
							command.Parameters.Add("@Broker_Fee_Name_2", SqlDbType.NVarChar, 50).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_Fee_Name_2"].Value = Broker_Fee_Name_2;
							
							command.Parameters.Add("@Broker_Fee_Description_3", SqlDbType.NVarChar, 100).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_Fee_Description_3"].Value = Broker_Fee_Description_3;
							
							// The rate is sent as money too, so 0.075 fits exactly, while 0.12345
							// has more than the four decimal places money holds.
							command.Parameters.Add("@Broker_Fee_Tax_Rate_4", SqlDbType.Money).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_Fee_Tax_Rate_4"].Value = Broker_Fee_Tax_Rate_4;
							
					if(table != null) {
						command.ExecuteReader();
						} else {
							try {
								command.ExecuteNonQuery();
								} catch(SqlException sqex) {
										throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - "+ sqex.Message.ToString());
									}
								  catch(System.Exception ex) {
									    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - "+ ex.Message.ToString());
									    }
							}
                            } finally {
                                connection.Close();
                            }
                            // As in the static-fee method, the result is only the RETURN status,
                            // never the stored rate.
                            i = (int)command.Parameters["@RETURN_VALUE"].Value;
							return (i);
							} else {
								throw new System.ArgumentException("The connection must be closed when calling this method.");
                    }
   		}    
		/// <summary>
		/// Inserts one invoice status name for a broker. It shares its shape with the credit-memo
		/// and pickup status methods below.
		/// </summary>
		private static int insert_Invoice_Status_1(SqlConnection connection
                                              , System.Data.DataTable table
                                              , int Broker_ID_1
                                              , string Invoice_Status_Name_2) {
            int i = 0;
                        SqlCommand command = null;


                        if (connection == null) {
                            throw new System.ArgumentException("The connection object cannot be null");
                            }

                        if (connection.State == System.Data.ConnectionState.Closed) {
                            connection.Open();
                            try {
				            command = new SqlCommand("insert_Invoice_Status_1", connection);
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                                    
                            command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                            command.Parameters["@RETURN_VALUE"].Value = i;
                                    
							command.Parameters.Add("@Broker_ID_1", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
							
							// Status names are limited to 50 characters. A longer name is cut
							// before it is sent.
							command.Parameters.Add("@Invoice_Status_Name_2", SqlDbType.NVarChar, 50).Direction = ParameterDirection.Input;
							command.Parameters["@Invoice_Status_Name_2"].Value = Invoice_Status_Name_2;
							
					if(table != null) {
						command.ExecuteReader();
						} else {
							try {
								command.ExecuteNonQuery();
								} catch(SqlException sqex) {
										throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - "+ sqex.Message.ToString());
									}
								  catch(System.Exception ex) {
									    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - "+ ex.Message.ToString());
									    }
							}
                            } finally {
                                connection.Close();
                            }
                            // Whether a repeated status name for the same broker is rejected or
                            // returns some other status is decided by the procedure.
                            i = (int)command.Parameters["@RETURN_VALUE"].Value;
							return (i);
							} else {
								throw new System.ArgumentException("The connection must be closed when calling this method.");
                    }
   		}    
		/// <summary>
		/// Same as insert_Invoice_Status_1 apart from the procedure name and the name of its second
		/// parameter.
		/// </summary>
		private static int insert_Credit_Memo_Status_1(SqlConnection connection
                                              , System.Data.DataTable table
                                              , int Broker_ID_1
                                              , string Credit_Memo_Status_Name_2) {
            int i = 0;
                        SqlCommand command = null;


                        if (connection == null) {
                            throw new System.ArgumentException("The connection object cannot be null");
                            }

                        if (connection.State == System.Data.ConnectionState.Closed) {
                            connection.Open();
                            try {
				            command = new SqlCommand("insert_Credit_Memo_Status_1", connection);
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                                    
                            command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                            command.Parameters["@RETURN_VALUE"].Value = i;
                                    
							command.Parameters.Add("@Broker_ID_1", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
							
							command.Parameters.Add("@Credit_Memo_Status_Name_2", SqlDbType.NVarChar, 50).Direction = ParameterDirection.Input;
							// Passing null sends no value for this parameter, which SqlClient
							// treats as not supplied.
							command.Parameters["@Credit_Memo_Status_Name_2"].Value = Credit_Memo_Status_Name_2;
							
					if(table != null) {
						command.ExecuteReader();
						} else {
							try {
								command.ExecuteNonQuery();
								} catch(SqlException sqex) {
										throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - "+ sqex.Message.ToString());
									}
								  catch(System.Exception ex) {
									    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - "+ ex.Message.ToString());
									    }
							}
                            } finally {
                                connection.Close();
                            }
                            // A non-null table sends this call through ExecuteReader, and that
                            // path's errors are not translated.
                            i = (int)command.Parameters["@RETURN_VALUE"].Value;
							return (i);
							} else {
								throw new System.ArgumentException("The connection must be closed when calling this method.");
                    }
   		}    
		/// <summary>
		/// The last of the three status inserts. It takes a broker id and a name of up to 50
		/// characters.
		/// </summary>
		private static int insert_Pickup_Status_1(SqlConnection connection
                                              , System.Data.DataTable table
                                              , int Broker_ID_1
                                              , string Pickup_Status_Name_2) {
            int i = 0;
                        SqlCommand command = null;


                        if (connection == null) {
                            throw new System.ArgumentException("The connection object cannot be null");
                            }

                        if (connection.State == System.Data.ConnectionState.Closed) {
                            connection.Open();
                            try {
				            command = new SqlCommand("insert_Pickup_Status_1", connection);
                            command.CommandType = System.Data.CommandType.StoredProcedure;
                                    
                            command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                            command.Parameters["@RETURN_VALUE"].Value = i;
                                    
							command.Parameters.Add("@Broker_ID_1", SqlDbType.Int).Direction = ParameterDirection.Input;
							command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
							
							command.Parameters.Add("@Pickup_Status_Name_2", SqlDbType.NVarChar, 50).Direction = ParameterDirection.Input;
							// The name is bound as NVarChar, so non-ASCII text is kept rather than
							// narrowed to a single-byte code page.
							command.Parameters["@Pickup_Status_Name_2"].Value = Pickup_Status_Name_2;
							
					if(table != null) {
						command.ExecuteReader();
						} else {
							try {
								command.ExecuteNonQuery();
								} catch(SqlException sqex) {
										throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - "+ sqex.Message.ToString());
									}
								  catch(System.Exception ex) {
									    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - "+ ex.Message.ToString());
									    }
							}
                            } finally {
                                // After this Close the connection is back in the Closed state that
                                // every method here requires on entry.
                                connection.Close();
                            }
                            i = (int)command.Parameters["@RETURN_VALUE"].Value;
							return (i);
							} else {
								// Like every method here, a connection that is not Closed is
								// rejected before any command is built.
								throw new System.ArgumentException("The connection must be closed when calling this method.");
                    }
   		}    
	}
}
