using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinClient
{
	/// <summary>
	/// Checks the text when OK is pressed. Setting Cancel keeps the dialog open and shows Message
	/// under the text box.
	/// </summary>
	public delegate void InputBoxValidatingHandler(object sender, InputBoxValidatingArgs e);

	public class InputBoxValidatingArgs : EventArgs
	{
		public string Text { get; set; }
		public string Message { get; set; }
		public bool Cancel { get; set; }
	}

	/// <summary>
	/// What the dialog returns. Text is empty unless OK was pressed; Check is the check box state
	/// however the dialog was closed.
	/// </summary>
	public class InputBoxResult
	{
		public string Text { get; set; }
		public bool OK { get; set; }
		public bool Check { get; set; }
	}

	/// <summary>
	/// A modal prompt with one text box, an optional check box, and OK and Cancel.
	/// </summary>
	public static class InputBox
	{
		public static InputBoxResult Show(string prompt, string title, string defaultText, InputBoxValidatingHandler validator)
		{
			return Show(prompt, title, defaultText, validator, -1, -1, false, null, false);
		}

		public static InputBoxResult Show(string prompt, string title, string defaultText, InputBoxValidatingHandler validator, bool showCheck, string checkText, bool isChecked)
		{
			return Show(prompt, title, defaultText, validator, -1, -1, showCheck, checkText, isChecked);
		}

		/// <summary>
		/// Shows the dialog with its top-left corner at x, y on the screen, or centred when both
		/// are -1.
		/// </summary>
		public static InputBoxResult Show(string prompt, string title, string defaultText, InputBoxValidatingHandler validator, int x, int y, bool showCheck, string checkText, bool isChecked)
		{
			using (Form form = new Form())
			{
				form.Text = title;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.ShowInTaskbar = false;
				if (x == -1 && y == -1)
				{
					form.StartPosition = FormStartPosition.CenterScreen;
				}
				else
				{
					form.StartPosition = FormStartPosition.Manual;
					form.Location = new Point(x, y);
				}

				Label label = new Label();
				label.Text = prompt;
				label.SetBounds(9, 9, 342, TextRenderer.MeasureText(prompt ?? "", form.Font, new Size(342, 0), TextFormatFlags.WordBreak).Height);
				TextBox box = new TextBox();
				box.Text = defaultText;
				box.SetBounds(9, label.Bottom + 6, 342, box.Height);
				int top = box.Bottom + 6;
				CheckBox check = new CheckBox();
				check.Text = checkText;
				check.Checked = isChecked;
				check.Visible = showCheck;
				check.SetBounds(9, top, 342, 24);
				if (showCheck)
					top += 28;
				Label error = new Label();
				error.ForeColor = Color.Red;
				error.SetBounds(9, top, 342, 30);
				top += 34;
				Button ok = new Button();
				ok.Text = "OK";
				ok.SetBounds(195, top, 75, 23);
				Button cancel = new Button();
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(276, top, 75, 23);
				form.ClientSize = new Size(360, top + 32);
				form.Controls.AddRange(new Control[] { label, box, check, error, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;

				ok.Click += delegate
				{
					if (validator != null)
					{
						InputBoxValidatingArgs args = new InputBoxValidatingArgs();
						args.Text = box.Text;
						validator(form, args);
						if (args.Cancel)
						{
							error.Text = args.Message;
							box.Focus();
							return;
						}
					}
					form.DialogResult = DialogResult.OK;
				};

				InputBoxResult result = new InputBoxResult();
				result.OK = form.ShowDialog() == DialogResult.OK;
				result.Text = result.OK ? box.Text : "";
				result.Check = check.Checked;
				return result;
			}
		}
	}
}
