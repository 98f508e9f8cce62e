/*
 * Helpers for tests that drive Windows Forms windows from the UI thread. When starts a 50 ms timer
 * that polls the open forms and acts once on the first visible match. AnswerMessage builds on it
 * to close a message box with a chosen result and keep its text. Pump runs the message loop until
 * a condition holds or a deadline passes. Timers tick only while messages are pumped, so an answer
 * must be scheduled before the call that shows the dialog, and the test must then sit in Pump or
 * in the dialog's modal loop. Field and Click reach private members by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Drives windows as a user would: answers dialogs and lets the window work.</summary>
    internal static class Ui
    {
        /// <summary>Acts once on the first visible window that fits, modal ones included.</summary>
        public static System.Windows.Forms.Timer When(Func<Form, bool> fits, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && fits(f));
                if (form == null)
                    return;
                // The timer stops before act runs, because act may open a modal window whose
                // message loop would otherwise let the timer tick again and act twice.
                timer.Stop();
                act(form);
            };
            timer.Start();
            return timer;
        }

        public static System.Windows.Forms.Timer When<T>(Action<T> act) where T : Form
        {
            return When(f => f is T, f => act((T)f));
        }

        /// <summary>Answers the next message box; returns where its text is kept.</summary>
        public static string[] AnswerMessage(DialogResult answer)
        {
            // text[0] stays null until the box has appeared and been answered, so callers read it
            // only after pumping.
            string[] text = new string[1];
            When(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                // Joins every non-public instance string field of the box's own class, separated
                // by spaces and in reflection order; a null field adds an empty entry.
                text[0] = string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)));
                // Setting DialogResult on a modal form closes it, and ShowDialog returns this
                // answer.
                f.DialogResult = answer;
            });
            return text;
        }

        /// <summary>Lets the windows work until the condition holds.</summary>
        public static void Pump(Func<bool> until, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                // DoEvents lets When's timers tick and windows handle input; the sleep keeps the
                // loop from spinning a core.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            // An unknown field name makes GetField return null, so GetValue throws
            // NullReferenceException; a wrong T makes the cast throw.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Click(object owner, string name)
        {
            object item = Field<object>(owner, name);
            // Anything that is neither a ToolStripItem nor a Button makes the cast below throw
            // InvalidCastException.
            if (item is ToolStripItem)
                ((ToolStripItem)item).PerformClick();
            else
                ((Button)item).PerformClick();
        }
    }
}
