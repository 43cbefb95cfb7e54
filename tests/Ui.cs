// Test helpers: find controls by name, and answer modal windows as they open.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>Clicks a control as the mouse does (for controls without PerformClick).</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Shows a control on a form of its own, as the host does.</summary>
        public static Form Show(Control control)
        {
            Form form = new Form();
            form.ClientSize = control.Size;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>The text of a message box that is showing.</summary>
        public static string MessageText(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.NotNull(text);
            return (string)text.GetValue(box);
        }

        /// <summary>The Modal calls in progress, innermost last; each tells whether it has steps left.</summary>
        private static readonly List<Func<bool>> calls = new List<Func<bool>>();

        /// <summary>
        /// Runs action; each window that shows up while it runs is handed, in turn, to the next step.
        /// A step may open further windows; every step must have run when action returns. With nested
        /// calls, a window goes to the innermost call that still has steps. A step that fails closes
        /// its window (and hides one that refuses to close), and the failure is thrown when action returns.
        /// </summary>
        public static void Modal(Action action, params Action<Form>[] steps)
        {
            HashSet<Form> seen = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) if (f.Visible) seen.Add(f);
            int next = 0;
            Exception failure = null;
            Func<bool> waiting = () => next < steps.Length;
            // Mono's timer does not tick again while its handler runs, so each step gets a timer of
            // its own that watches for the windows that the step opens.
            Func<Timer> watch = null;
            watch = delegate
            {
                Timer timer = new Timer();
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    if (calls.FindLast(c => c()) != waiting) return;
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.Visible && !seen.Contains(f))
                        {
                            seen.Add(f);
                            Timer inner = watch();
                            try { steps[next++](f); }
                            catch (Exception e) { if (failure == null) failure = e; f.Close(); f.Hide(); }
                            finally { inner.Dispose(); seen.RemoveWhere(g => g.IsDisposed || !g.Visible); }
                            break;
                        }
                    }
                };
                timer.Start();
                return timer;
            };
            calls.Add(waiting);
            Timer outer = watch();
            try { action(); }
            finally { outer.Dispose(); calls.Remove(waiting); }
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.Equal(steps.Length, next);
        }
    }
}
