using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace HistoryExplorer.Tests
{
    /// <summary>Drives the forms as a user would: calls their handlers and answers the dialogs they open.</summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Calls a handler or method of target by name.</summary>
        public static object call(object target, string method, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            return t.GetMethod(method, All).Invoke(target is Type ? null : target, args);
        }

        public static void click(object target, string handler)
        {
            call(target, handler, null, EventArgs.Empty);
        }

        public static T get<T>(object target, string field)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, All);
                if (f != null)
                    return (T)f.GetValue(target);
            }
            throw new ArgumentException(field);
        }

        /// <summary>
        /// Answers the next modal dialogs in turn, one step each: a step gets the dialog and
        /// closes it. Steps only act; the test asserts after the dialogs.
        /// </summary>
        public static void answer(params Action<Form>[] steps)
        {
            // A new script replaces one whose dialogs never came.
            if (timer != null)
                timer.Stop();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            HashSet<Form> seen = new HashSet<Form>();
            Timer t = new Timer { Interval = 50 };
            timer = t;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && f.Visible && !seen.Contains(f))
                    {
                        seen.Add(f);
                        queue.Dequeue()(f);
                        if (queue.Count == 0)
                        {
                            t.Stop();
                        }
                        return;
                    }
                }
            };
            t.Start();
        }

        static Timer timer;

        /// <summary>A step that expects a message box, notes its kind and closes it with result.</summary>
        public static Action<Form> message(List<string> seen, DialogResult result = DialogResult.OK)
        {
            return delegate(Form f)
            {
                seen.Add(f.GetType().Name);
                f.DialogResult = result;
            };
        }
    }
}
