using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share static state and one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    internal static class Ui
    {
        /// <summary>
        /// Runs a program's Main on this thread, as its user starts it. Every 50 ms each modal
        /// dialog that has opened goes to answer (by default it is closed) and its text is kept
        /// in the list returned; step gets the main window until it returns true, and then the
        /// window is closed. Both are posted to the message loop, since Mono holds back a timer's
        /// ticks while its handler runs, and a dialog that they open needs the next ticks.
        /// </summary>
        public static List<string> Run(Assembly program, Func<Form, bool> step, Action<Form> answer = null, params string[] args)
        {
            var texts = new List<string>();
            var handled = new HashSet<Form>();
            var busy = false;
            Exception error = null;
            var deadline = DateTime.Now.AddSeconds(30);
            void Guard(Form form, Action action)
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = error ?? ex;
                    form.Close();
                }
            }
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
                {
                    texts.Add(dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) as string ?? dialog.Text);
                    dialog.BeginInvoke(new Action(() => Guard(dialog, () => (answer ?? (f => f.Close()))(dialog))));
                }
                var main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !f.Modal && f.Visible);
                if (busy || main == null)
                    return;
                busy = true;
                main.BeginInvoke(new Action(() =>
                {
                    Guard(main, () =>
                    {
                        if (DateTime.Now > deadline || step(main))
                            main.Close();
                    });
                    busy = false;
                }));
            };
            timer.Start();
            try
            {
                program.EntryPoint.Invoke(null, program.EntryPoint.GetParameters().Length == 0 ? null : new object[] { args });
            }
            finally
            {
                timer.Dispose();
            }
            if (error != null)
                throw error;
            return texts;
        }

        /// <summary>A private field of a form, such as one of its controls.</summary>
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Makes a fresh, empty current folder, where the programs keep Config.bin.</summary>
        public static string NewCurrentFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "security-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            return dir;
        }
    }
}
