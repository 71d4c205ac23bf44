using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Answers the dialog a test expects as a person would. The test names that dialog: by its type's
// name, or by its caption or text (a message box, whose type is every message box's). A timer on
// the UI thread (it ticks while a dialog's loop runs) hands each showing of it to the answer once,
// as soon as it shows. Where a test expects several dialogs it nests an answer for each; a dialog
// goes to the latest answer that names it. Any other dialog (an error box, a question the test
// did not expect) is closed at once, and so is an expected one still open 30 seconds after it
// showed (its answer did not close it): Dispose then fails the test, so no dialog passes silently
// or holds the run.
public sealed class DialogAnswer : IDisposable
{
	// The answers in force, the latest first.
	private static readonly List<DialogAnswer> sAnswers = new List<DialogAnswer>();
	private readonly string mDialog;
	private readonly Timer mTimer = new Timer { Interval = 100 };
	private readonly Dictionary<Form, DateTime> mShown = new Dictionary<Form, DateTime>();
	private string mUnanswered;

	public DialogAnswer(string dialog, Action<Form> answer)
	{
		mDialog = dialog;
		sAnswers.Insert(0, this);
		mTimer.Tick += delegate
		{
			foreach (Form form in new List<Form>(mShown.Keys))
			{
				if (!form.Visible) mShown.Remove(form);
			}
			foreach (Form form in new ArrayList(Application.OpenForms))
			{
				if (!form.Visible || !form.Modal) continue;
				// A dialog no answer names is the latest answer's to close.
				if ((sAnswers.Find(a => a.names(form)) ?? sAnswers[0]) != this) continue;
				bool expected = names(form);
				DateTime shown = DateTime.Now;
				if (expected && !mShown.TryGetValue(form, out shown))
				{
					mShown[form] = shown = DateTime.Now;
					try { answer(form); }
					catch (Exception e) { mUnanswered = form.GetType().Name + ": " + e.Message; }
				}
				// Once one could not be answered, the test has failed: close the next at once.
				if (!expected || mUnanswered != null || DateTime.Now - shown > TimeSpan.FromSeconds(30))
				{
					mUnanswered = mUnanswered ?? form.GetType().Name + " \"" + form.Text + "\" " + text(form) + (expected ? "" : " (expected: " + mDialog + ")");
					form.Close();
				}
			}
		};
		mTimer.Start();
	}

	// Mono's message box draws its text itself; it keeps it in this field.
	private static object text(Form form)
	{
		return form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form);
	}

	private bool names(Form form)
	{
		return form.GetType().Name == mDialog || form.Text == mDialog || mDialog.Equals(text(form));
	}

	public void Dispose()
	{
		sAnswers.Remove(this);
		mTimer.Dispose();
		// The dialogs it saw are theirs to collect.
		mShown.Clear();
		Assert.True(mUnanswered == null, "Dialog not answered: " + mUnanswered);
	}
}
