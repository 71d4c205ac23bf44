using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Answers the dialogs a test opens as a person would: a timer on the UI thread (it ticks while a
// dialog's loop runs) hands each dialog to the answer once, as soon as it shows. A dialog still
// open 30 seconds after it showed (one the test did not expect, such as a message box, or one its
// answer did not close) cannot be answered: it is closed and Dispose fails the test, so no dialog
// holds the run.
public sealed class DialogAnswer : IDisposable
{
	private readonly Timer mTimer = new Timer { Interval = 100 };
	private readonly Dictionary<Form, DateTime> mShown = new Dictionary<Form, DateTime>();
	private string mUnanswered;

	public DialogAnswer(Action<Form> answer)
	{
		mTimer.Tick += delegate
		{
			foreach (Form form in new List<Form>(mShown.Keys))
			{
				if (!form.Visible) mShown.Remove(form);
			}
			foreach (Form form in new ArrayList(Application.OpenForms))
			{
				if (!form.Visible || !form.Modal) continue;
				DateTime shown;
				if (!mShown.TryGetValue(form, out shown))
				{
					mShown[form] = shown = DateTime.Now;
					try { answer(form); }
					catch (Exception e) { mUnanswered = form.GetType().Name + ": " + e.Message; }
				}
				// Once one could not be answered, the test has failed: close the next at once.
				if (mUnanswered != null || DateTime.Now - shown > TimeSpan.FromSeconds(30))
				{
					// Mono's message box draws its text itself; it keeps it in this field.
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					mUnanswered = mUnanswered ?? form.GetType().Name + " \"" + form.Text + "\" " + text?.GetValue(form);
					form.Close();
				}
			}
		};
		mTimer.Start();
	}

	public void Dispose()
	{
		mTimer.Dispose();
		Assert.True(mUnanswered == null, "Dialog not answered: " + mUnanswered);
	}
}
