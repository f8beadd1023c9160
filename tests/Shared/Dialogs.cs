using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Test helper: answers the modal windows (message boxes and dialogs) that an action opens, so that a test under Xvfb
/// does not hang, and records what they said.
/// </summary>
public static class Dialogs
{
    /// <summary>
    /// Runs <paramref name="action"/> on this thread. Each modal window it opens is handed to <paramref name="handle"/>
    /// when given (which must close it, e.g. by setting DialogResult), else it is answered with <paramref name="answer"/>.
    /// Returns the texts of the message boxes in the order they were shown (for another dialog: its caption).
    /// </summary>
    public static List<string> Run(Action action, DialogResult answer = DialogResult.OK, Action<Form> handle = null)
    {
        var seen = new List<string>();
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                if (!f.Modal || !f.Visible) continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    seen.Add((string)text.GetValue(f));
                    f.DialogResult = answer;
                }
                else
                {
                    seen.Add(f.Text);
                    if (handle != null) handle(f); else f.DialogResult = answer;
                }
                return;
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Stop(); timer.Dispose(); }
        return seen;
    }
}
