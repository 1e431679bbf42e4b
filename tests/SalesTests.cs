using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Flash.Tests
{
	// The Sales form, driven as a user drives it: a day picked on its calendar, amounts typed into its grid, Save.
	public class SalesTests
	{
		private static readonly Random Days = new Random();

		// A day no other test has used, so that the date-wide activity count starts at nothing.
		private static DateTime Unused_Day()
		{
			lock (Days)
				return new DateTime(1950, 1, 1).AddDays(Days.Next(0, 33000));
		}

		private static Sales Open_Sales(out int[] centers)
		{
			int broker = Db.Broker("Sales " + Guid.NewGuid());
			centers = new[]
			{
				Db.Execute("INSERT INTO Sales_Center (Broker_ID, Sales_Center_Name) VALUES (@p0, 'Bar')", broker),
				Db.Execute("INSERT INTO Sales_Center (Broker_ID, Sales_Center_Name) VALUES (@p0, 'Kitchen')", broker)
			};
			Sales form = new Sales();
			form.Current_Broker_ID = broker;
			form.Show();
			return form;
		}

		private static DataTable Pick(Sales form, DateTime day)
		{
			FormFields.Get<MonthCalendar>(form, "monthCalendar1").SetDate(day);
			return (DataTable)FormFields.Get<DataGrid>(form, "dataGrid3").DataSource;
		}

		[Fact]
		public void Amounts_saved_for_a_day_are_read_back_when_the_day_is_picked_again()
		{
			int[] centers;
			Sales form = Open_Sales(out centers);
			try
			{
				DateTime day = Unused_Day();
				DataTable rows = Pick(form, day);
				Assert.Equal(new object[] { "Bar", "Kitchen" }, new[] { rows.Rows[0][1], rows.Rows[1][1] });
				rows.Rows[0][2] = 125.5m;
				rows.Rows[1][2] = 80m;
				FormFields.Get<Button>(form, "button1").PerformClick();

				Pick(form, day.AddDays(1));
				rows = Pick(form, day);
				Assert.Equal(2, rows.Rows.Count);
				Assert.Equal(125.5m, Convert.ToDecimal(rows.Rows[0][2]));
				Assert.Equal(80m, Convert.ToDecimal(rows.Rows[1][2]));
			}
			finally
			{
				form.Close();
			}
		}

		[Fact]
		public void A_day_without_activity_gets_one_blank_row_per_sales_center_once()
		{
			int[] centers;
			Sales form = Open_Sales(out centers);
			try
			{
				DateTime day = Unused_Day();
				DataTable rows = Pick(form, day);
				Assert.Equal(2, rows.Rows.Count);
				Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(0m, Convert.ToDecimal(r[2])));

				// Picked again, the day keeps its rows and gets no second set of blanks.
				Pick(form, day.AddDays(1));
				Assert.Equal(2, Pick(form, day).Rows.Count);
				Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Sales_Center_Activity WHERE Sales_Center_ID IN (@p0, @p1) AND Sales_Activity_Date = @p2", centers[0], centers[1], day)));
			}
			finally
			{
				form.Close();
			}
		}
	}
}
