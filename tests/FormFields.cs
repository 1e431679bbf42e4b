using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace Flash.Tests
{
	// Reaches the controls a form keeps in its private designer fields, as a user reaches them on screen.
	public static class FormFields
	{
		public static T Get<T>(Form form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		public static void Click(Form form, string button)
		{
			Get<Button>(form, button).PerformClick();
		}

		// The rows a form's DataGrid shows (its DataSource, a table or a view of one); null when it shows none.
		public static DataTable Grid(Form form, string grid)
		{
			object source = Get<DataGrid>(form, grid).DataSource;
			return source is DataView ? ((DataView)source).Table : (DataTable)source;
		}
	}
}
