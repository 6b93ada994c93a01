/*
 * Runs the modal InputBox from a WinForms timer that ticks on the same UI thread, inside the
 * dialog's modal loop. The first tick types "abc", which the validating handler rejects with a
 * message. The next tick reads that message from a label, types digits, stops the timer and
 * accepts again, so Show returns only after the handler lets the text through.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinClient;
using Xunit;

public class InputBoxTests
{
	[Fact]
	public void RejectedTextKeepsTheDialogOpenUntilTheHandlerAccepts()
	{
		List<string> checkedTexts = new List<string>();
		string shownMessage = null;
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			// Ticks that come before the dialog is shown find no modal form and do nothing.
			Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
			if (form == null)
				return;
			TextBox box = form.Controls.OfType<TextBox>().Single();
			if (checkedTexts.Count == 0)
			{
				box.Text = "abc";
			}
			else
			{
				shownMessage = form.Controls.OfType<Label>().Select(l => l.Text).FirstOrDefault(t => t == "digits only");
				box.Text = "123";
				timer.Stop();
			}
			form.AcceptButton.PerformClick();
		};
		timer.Start();

		InputBoxResult result = InputBox.Show("Permit", "Register", "", delegate (object sender, InputBoxValidatingArgs e)
		{
			checkedTexts.Add(e.Text);
			if (!e.Text.All(char.IsDigit))
			{
				e.Cancel = true;
				e.Message = "digits only";
			}
		}, true, "Remember", true);
		timer.Dispose();

		Assert.Equal(new[] { "abc", "123" }, checkedTexts);
		Assert.Equal("digits only", shownMessage);
		Assert.True(result.OK);
		Assert.Equal("123", result.Text);
		Assert.True(result.Check);
	}
}
