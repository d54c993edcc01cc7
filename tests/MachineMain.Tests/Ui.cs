using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MachineMain.Tests
{
    /// <summary>Reaches a form's controls and answers the dialogs it opens, as a user would.</summary>
    public static class Ui
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] arguments)
        {
            return owner.GetType().GetMethod(method, Members).Invoke(owner, arguments);
        }

        /// <summary>
        /// Runs action. Every message box it opens is recorded and answered with answer; any other
        /// modal form is handed to onForm and then closed. Returns the message boxes' texts.
        /// </summary>
        public static List<string> Dialogs(Action action, DialogResult answer = DialogResult.OK, Action<Form> onForm = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || !form.Visible || !seen.Add(form)) continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", Members);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(form));
                        form.DialogResult = answer;
                        continue;
                    }
                    // Handled from the form's own message loop, so that dialogs it opens are answered too.
                    form.BeginInvoke(new Action(() =>
                    {
                        if (onForm != null) onForm(form);
                        form.Close();
                    }));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }
    }
}
