using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Q1.Tests
{
    /// <summary>
    /// Each test starts from the program's defaults with no settings file, drives the forms as a
    /// user would through FormMain, and closes every window at its end.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected const int MainSet = 0x650;

        protected FormTest()
        {
            ShareData.English = true;
            ShareData.CommPort = "";
            ShareData.FileName = "";
            File.Delete(ShareData.GetIniPath());
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            File.Delete(ShareData.GetIniPath());
        }

        protected static FormMain StartMain()
        {
            FormMain main = new FormMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        protected static ToolStripMenuItem Menu(FormMain main, string name)
        {
            return main.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(top => new[] { top }.Concat(top.DropDownItems.OfType<ToolStripMenuItem>()))
                .Single(item => item.Name == name);
        }

        protected static void Click(FormMain main, string name)
        {
            Menu(main, name).PerformClick();
            Application.DoEvents();
        }

        protected static T Child<T>(FormMain main) where T : Form
        {
            return main.MdiChildren.OfType<T>().Single();
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Raises one of a control's events through its protected On... method, as the user's
        /// action would.
        /// </summary>
        protected static void Raise(object target, string method, EventArgs e)
        {
            Type type = target.GetType();
            MethodInfo raise = null;
            while (raise == null)
            {
                raise = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                type = type.BaseType;
            }
            raise.Invoke(target, new object[] { e });
        }

        /// <summary>
        /// Types text into a box and moves the focus away from it.
        /// </summary>
        protected static void Type(Control box, string text)
        {
            box.Text = text;
            Raise(box, "OnLeave", EventArgs.Empty);
        }

        protected static void PressEnter(Control box, string text)
        {
            box.Text = text;
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        protected static byte[] Record(int channel)
        {
            return ShareData.DataList.Skip(16 + channel * 16).Take(16).ToArray();
        }

        /// <summary>
        /// Runs action, closing each modal dialog it opens, and returns "type:caption" of each.
        /// </summary>
        protected static List<string> DismissingDialogs(Action action)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        shown.Add(form.GetType().Name + ":" + form.Text);
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
