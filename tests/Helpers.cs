using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MaxPiloteDll.Tests
{
    /// <summary>Reaches a form's own controls and handlers, and answers its modal dialogs.</summary>
    static class Helpers
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        public static void Click(object form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Once a form titled title is open, hands it to answer, from a timer of this thread, so
        /// that it runs inside the modal loop of the dialog.
        /// </summary>
        public static System.Windows.Forms.Timer WhenDialog(string title, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form.Text == title)
                    {
                        timer.Stop();
                        answer(form);
                        return;
                    }
            };
            timer.Start();
            return timer;
        }

        public static T Control<T>(Form form) where T : Control
        {
            foreach (Control control in form.Controls)
                if (control is T) return (T)control;
            return null;
        }

        public static Button Button(Form form, string text)
        {
            foreach (Control control in form.Controls)
                if (control is Button && control.Text == text) return (Button)control;
            return null;
        }

        public static void WaitFor(Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition(), "timed out");
        }
    }
}
