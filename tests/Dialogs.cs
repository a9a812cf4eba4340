using System;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>
	/// Answers the dialogs a call opens: before the call, a timer hands each new open form to the
	/// answer, in the order they open, and closes any form beyond them.
	/// </summary>
	public static class Dialogs
	{
		public static T Answer<T>(Func<T> call, params Action<Form>[] answers)
		{
			int next = 0;
			Form last = null;
			var timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				var form = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Visible);
				if (form == null || form == last) return;
				last = form;
				if (next < answers.Length) answers[next++](form);
				else form.Close();
			};
			timer.Start();
			try { return call(); }
			finally { timer.Dispose(); }
		}

		public static void Answer(Action call, params Action<Form>[] answers) =>
			Answer(() => { call(); return 0; }, answers);

		/// <summary>
		/// Clicks the form's button with that text (a MessageBox's Yes, No, Retry, Cancel, OK).
		/// </summary>
		public static Action<Form> Click(string text) => form =>
			All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();

		public static System.Collections.Generic.IEnumerable<Control> All(Control control) =>
			control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
	}
}
