using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Program.Tests
{
    /// <summary>The modal dialogs a form opens while a test drives it.</summary>
    static class Dialogs
    {
        /// <summary>
        /// Runs act while a timer closes each message box it opens (keeping its text) and hands
        /// any other dialog to answer.
        /// </summary>
        public static List<string> Answering(Action act, Action<Form> answer)
        {
            List<string> texts = new List<string>();
            List<Form> seen = new List<Form>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        if (dialog.GetType().Name == "MessageBoxForm")
                        {
                            if (seen.Contains(dialog)) continue;
                            seen.Add(dialog);
                            texts.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                            dialog.Close();
                        }
                        else if (answer != null)
                            answer(dialog);
                    }
                };
                timer.Start();
                act();
            }
            return texts;
        }
    }
}
