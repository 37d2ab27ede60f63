using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace HelloAloha3.Tests
{
    /// <summary>
    /// Answers the modal dialogs that the code under test opens, from inside their modal loops:
    /// message boxes (the given button), file dialogs (Open or Save, with the FileName set before),
    /// and other modal forms (the handler, else OK). Each dialog is recorded as "caption: text".
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        readonly Timer m_timer = new Timer { Interval = 50 };
        readonly HashSet<Form> m_done = new HashSet<Form>();
        public readonly List<string> Seen = new List<string>();
        public string Answer = "Yes";
        public Func<Form, bool> Handler;

        public Dialogs()
        {
            m_timer.Tick += (s, e) =>
            {
                m_done.RemoveWhere(f => !f.Visible);   // a file dialog's form is shown again
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (!f.Modal || !f.Visible || m_done.Contains(f)) continue;
                    m_done.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Seen.Add(f.Text + ": " + (text != null ? text.GetValue(f) : ""));
                    if (text != null) { if (!Ui.Click(f, Answer)) Ui.Click(f, "OK"); }
                    else if (f.GetType().Name == "DialogForm") { if (!Ui.Click(f, "Open")) Ui.Click(f, "Save"); }
                    else
                    {
                        // posted, not run in the tick: a timer does not tick inside its own tick
                        Form form = f;
                        form.BeginInvoke((Action)(() =>
                        {
                            try { if (Handler == null || !Handler(form)) Ui.Click(form, "OK"); }
                            catch (Exception ex) { m_error = ex; form.Close(); }
                        }));
                    }
                }
            };
            m_timer.Start();
        }

        Exception m_error;

        /// <summary>
        /// A handler's failure closes its dialog and is thrown here.
        /// </summary>
        public void Dispose()
        {
            m_timer.Stop();
            if (m_error != null) throw new Exception("dialog handler failed", m_error);
        }
    }

    public static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            Control[] found = root.Controls.Find(name, true);
            return found.Length > 0 ? (T)found[0] : null;
        }

        public static bool Click(Control root, string text)
        {
            foreach (Control c in root.Controls)
            {
                if (c is Button && c.Text == text && c.Enabled)
                {
                    // a button on a tab page is clicked as a person would: after choosing that page
                    for (Control p = c.Parent; p != null; p = p.Parent)
                        if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
                    ((Button)c).PerformClick();
                    return true;
                }
                if (Click(c, text)) return true;
            }
            return false;
        }

        public static T OpenForm<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms)
                if (f is T) return (T)f;
            return null;
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static void CloseAll()
        {
            foreach (Form f in new ArrayList(Application.OpenForms)) f.Close();
            Application.DoEvents();
        }
    }
}
