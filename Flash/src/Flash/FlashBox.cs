/*
 * Shows a fixed-size modal message with an optional system icon, OK or Yes/No buttons and, when an
 * exception is passed, a Details button that unfolds a read-only text box showing it. Every typed
 * constructor casts its two enums to int and chains to the five-argument constructor, so the enum
 * families only have to agree on those numbers. Grow is the extra height the message needs, and it
 * is computed before any button or the details box is placed, since Add_Button and Details_Click
 * both offset by it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	// The callers name the same buttons and icons in several enum families, with these values.
	// Buttons: 1 = OK, 2 = Yes/No. Icons: 1 = off-site, 2 = error, 3 = warning, 4 = information,
	// 5 = question.
	public enum BoxType { Error = 2 }
	public enum BoxButtons { OK = 1 }
	public enum FlashButtonTypes { bt_OK = 1, bt_YesNo = 2 }
	public enum FlashImageType { i_Error = 2, i_Warning = 3, i_Info = 4 }

	public class FlashUtils
	{
		public enum UserInputWindowButtons { OK = 1 }
		public enum MessageBoxIcons { OffSite = 1, Exclamation = 3 }
	}

	/// <summary>
	/// Flash!'s modal message box. ShowDialog answers OK, Yes or No; an Exception given to it is
	/// shown under a Details button.
	/// </summary>
	public class FlashBox : System.Windows.Forms.Form
	{
		public enum BOX_TYPE_INTERFACE { OK_INTERFACE = 1 }
		public enum BOX_TYPE_IMAGE { GENERAL_ERROR_IMAGE = 2, GENERAL_SUCCESS_IMAGE = 4 }
		public enum Button_Show_Types { OK = 1, Yes_No = 2 }
		public enum Image_Types { Exclamation = 3, Question = 5 }
		public enum Buttons { OKOnly = 1 }
		public enum Icons { Information = 4 }

		private int Grow = 0;
		/// <summary>
		/// Indexed directly by the icon number, so its order must match the numbers the enums use;
		/// slot 0 is null and never shown.
		/// </summary>
		private static readonly Icon[] Images = { null, SystemIcons.Application, SystemIcons.Error, SystemIcons.Warning, SystemIcons.Information, SystemIcons.Question };

		public FlashBox(string Message, string Title) : this(Message, Title, FlashButtonTypes.bt_OK, FlashImageType.i_Info, null) { }
		public FlashBox(string Message, string Title, FlashUtils.UserInputWindowButtons Buttons_In, FlashUtils.MessageBoxIcons Icon_In) : this(Message, Title, (int)Buttons_In, (int)Icon_In, null) { }
		public FlashBox(string Message, string Title, FlashUtils.UserInputWindowButtons Buttons_In, FlashUtils.MessageBoxIcons Icon_In, Exception Ex) : this(Message, Title, (int)Buttons_In, (int)Icon_In, Ex) { }
		public FlashBox(string Message, string Title, FlashButtonTypes Buttons_In, FlashImageType Icon_In) : this(Message, Title, (int)Buttons_In, (int)Icon_In, null) { }
		public FlashBox(string Message, string Title, FlashButtonTypes Buttons_In, FlashImageType Icon_In, Exception Ex) : this(Message, Title, (int)Buttons_In, (int)Icon_In, Ex) { }
		public FlashBox(string Message, string Title, BOX_TYPE_INTERFACE Buttons_In, BOX_TYPE_IMAGE Icon_In) : this(Message, Title, (int)Buttons_In, (int)Icon_In, null) { }
		public FlashBox(string Message, string Title, BOX_TYPE_INTERFACE Buttons_In, BOX_TYPE_IMAGE Icon_In, Exception Ex) : this(Message, Title, (int)Buttons_In, (int)Icon_In, Ex) { }
		public FlashBox(string Message, string Title, Button_Show_Types Buttons_In, Image_Types Icon_In) : this(Message, Title, (int)Buttons_In, (int)Icon_In, null) { }
		public FlashBox(string Message, string Title, Buttons Buttons_In, Icons Icon_In) : this(Message, Title, (int)Buttons_In, (int)Icon_In, null) { }
		/// <summary>
		/// Here the icon comes before the buttons in the parameter list; the casts still send each
		/// to its own place in the chained call.
		/// </summary>
		public FlashBox(string Message, string Title, BoxType Icon_In, BoxButtons Buttons_In, Exception Ex) : this(Message, Title, (int)Buttons_In, (int)Icon_In, Ex) { }

		public FlashBox(string Message, string Title, int Buttons_In, int Icon_In, Exception Ex)
		{
			this.Text = Title;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(420, 150);

			PictureBox Picture = new PictureBox();
			Picture.SetBounds(15, 20, 32, 32);
			// Zero, a negative number or any number from 6 up leaves the picture empty instead of
			// indexing past the array.
			if (Icon_In > 0 && Icon_In < Images.Length)
				Picture.Image = Images[Icon_In].ToBitmap();
			Label Text_Label = new Label();
			Text_Label.Text = Message;
			// A message longer than the box makes it taller.
			Grow = Math.Max(0, TextRenderer.MeasureText(Message, Text_Label.Font, new Size(345, 0), TextFormatFlags.WordBreak).Height - 75);
			Text_Label.SetBounds(60, 20, 345, 75 + Grow);
			this.ClientSize = new Size(420, 150 + Grow);
			this.Controls.Add(Picture);
			this.Controls.Add(Text_Label);

			// Any button number other than 2 gives OK only, and that one button is also
			// CancelButton, so Esc answers OK.
			if (Buttons_In == (int)FlashButtonTypes.bt_YesNo)
			{
				this.AcceptButton = Add_Button("Yes", DialogResult.Yes, 240);
				this.CancelButton = Add_Button("No", DialogResult.No, 325);
			}
			else
				this.AcceptButton = this.CancelButton = Add_Button("OK", DialogResult.OK, 325);

			if (Ex != null)
			{
				TextBox Details_Text = new TextBox();
				Details_Text.Multiline = true;
				Details_Text.ReadOnly = true;
				Details_Text.ScrollBars = ScrollBars.Vertical;
				// Its top sits at the folded client height, so it stays cut off until Details
				// opens the form.
				Details_Text.SetBounds(15, 150 + Grow, 390, 140);
				Details_Text.Text = Ex.ToString();
				this.Controls.Add(Details_Text);
				// DialogResult.None keeps the dialog open when Details is clicked.
				Button Details = Add_Button("Details", DialogResult.None, 15);
				Details.Click += new EventHandler(Details_Click);
			}
		}

		private Button Add_Button(string Caption, DialogResult Result, int Left)
		{
			Button b = new Button();
			b.Text = Caption;
			b.DialogResult = Result;
			b.SetBounds(Left, 110 + Grow, 80, 28);
			this.Controls.Add(b);
			return b;
		}

		private void Details_Click(object sender, EventArgs e)
		{
			// Opens the form downwards to show the exception, or closes it again.
			this.ClientSize = new Size(420, this.ClientSize.Height == 150 + Grow ? 305 + Grow : 150 + Grow);
		}
	}
}
