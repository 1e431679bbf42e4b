using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Flash.Tests
{
	// Answers the modal boxes that a job shows while it runs on this thread, and keeps their texts.
	public class Dialogs : IDisposable
	{
		public readonly List<string> Shown = new List<string>();
		private readonly Timer Clock = new Timer();
		private readonly DialogResult Answer;

		public Dialogs(DialogResult answer)
		{
			Answer = answer;
			Clock.Interval = 50;
			Clock.Tick += delegate
			{
				Form[] open = new Form[Application.OpenForms.Count];
				((System.Collections.ICollection)Application.OpenForms).CopyTo(open, 0);
				foreach (Form f in open)
				{
					if (!(f is FlashBox) || !f.Visible || f.Tag != null)
						continue;
					f.Tag = this;
					foreach (Control c in f.Controls)
						if (c is Label)
							Shown.Add(c.Text);
					f.DialogResult = Answer;
				}
			};
			Clock.Start();
		}

		public void Dispose()
		{
			Clock.Dispose();
		}
	}
}
