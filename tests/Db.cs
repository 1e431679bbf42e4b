using MySqlConnector;
using Xunit;

// Data_Integrity_Checker holds one static connection for the whole process and refuses a check while
// another has it open, as the program never does: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Flash.Tests
{
	// Puts test rows straight into the PPDB database that the SQL Server stand-in serves.
	public static class Db
	{
		public const string Connection = "Server=127.0.0.1;Port=3306;User ID=root;Database=PPDB";

		// Runs one statement with its values as @p0, @p1, ... and answers the new row's id.
		public static int Execute(string sql, params object[] values)
		{
			using (MySqlConnection conn = new MySqlConnection(Connection))
			using (MySqlCommand cmd = new MySqlCommand(sql, conn))
			{
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, values[i]);
				conn.Open();
				cmd.ExecuteNonQuery();
				return (int)cmd.LastInsertedId;
			}
		}

		// Runs one query with its values as @p0, @p1, ... and answers its first value.
		public static object Scalar(string sql, params object[] values)
		{
			using (MySqlConnection conn = new MySqlConnection(Connection))
			using (MySqlCommand cmd = new MySqlCommand(sql, conn))
			{
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, values[i]);
				conn.Open();
				return cmd.ExecuteScalar();
			}
		}

		// Runs one query with its values as @p0, @p1, ... and answers its rows.
		public static System.Data.DataTable Rows(string sql, params object[] values)
		{
			using (MySqlConnection conn = new MySqlConnection(Connection))
			using (MySqlCommand cmd = new MySqlCommand(sql, conn))
			{
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, values[i]);
				conn.Open();
				System.Data.DataTable rows = new System.Data.DataTable();
				using (MySqlDataReader reader = cmd.ExecuteReader())
					rows.Load(reader);
				return rows;
			}
		}

		public static int Broker(string name)
		{
			return Execute("INSERT INTO Broker (Broker_Name) VALUES (@p0)", name);
		}
	}
}
