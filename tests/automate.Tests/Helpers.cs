using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace automate.Tests
{
    //Calls the forms' own handlers and answers the modal windows they open
    static class UI
    {
        /// <summary>
        /// Non-public is included because form handlers and controls are private.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        //a handler (sender, EventArgs) when no arguments are given, else the method with them
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, All);
            if (args.Length == 0 && m.GetParameters().Length == 2)
                args = new object[] { null, EventArgs.Empty };
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwrapped so the test sees the handler's own exception.
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            // A missing field makes GetField return null and this throw.
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        public static void Set(object form, string textField, string text)
        {
            // Works for any field whose type has a Text property.
            Get<object>(form, textField).GetType().GetProperty("Text").SetValue(Get<object>(form, textField), text);
        }

        //Runs action; each modal window it opens is answered: a message box is closed and its text kept, any other form goes to the next handler
        public static List<string> Answer(Action action, params Action<Form>[] handlers)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            int next = 0;
            Exception failure = null;
            // A Windows Forms timer ticks on the UI thread, and only while messages are pumped. In
            // practice that is during the modal loop that action opens.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Each window is answered once. Hidden windows and modeless ones, such as the
                    // main window, are left alone.
                    if (!form.Visible || !form.Modal || seen.Contains(form))
                        continue;
                    seen.Add(form);
                    // A message box is recognised by its type name. Its text comes from the first
                    // string field whose name contains "text".
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        FieldInfo text = form.GetType().GetFields(All).First(f => f.FieldType == typeof(string) && f.Name.Contains("text"));
                        messages.Add((string)text.GetValue(form));
                        form.Close();
                    }
                    else
                    {
                        //run from the form's queue, not inside Tick, so that the windows it opens are answered too
                        Action<Form> handler = handlers[next++];
                        // A modal form beyond the given handlers makes handlers[next++] throw.
                        form.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                handler(form);
                            }
                            catch (Exception error)
                            {
                                // Only the first failure is kept. The form is closed so its modal
                                // call returns and action can finish.
                                failure = failure ?? error;
                                form.Close();
                            }
                        }));
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped even when action throws, so later tests' windows are not answered by it.
                timer.Dispose();
            }
            // Thrown here because an exception inside the handler would only end the modal loop.
            if (failure != null)
                throw failure;
            return messages;
        }

        //Waits, pumping the form's messages, until the condition holds or ten seconds pass
        public static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // Checked once more so a condition met at the deadline still counts.
            return condition();
        }
    }

    static class Projects
    {
        public static string TempDir()
        {
            // A fresh folder on each call, so tests share no files.
            string dir = Path.Combine(Path.GetTempPath(), "automate-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        //The main window as Program starts it, with a project made through File > New Project
        public static MainForm NewProject(string name = "P")
        {
            MainForm main = new MainForm();
            main.Show();
            // The project sits in a named subfolder, for example automate-<guid>/P.
            string dir = TempDir() + "/" + name;
            UI.Answer(() => UI.Call(main, "newProjectToolStripMenuItem_Click"), dlg =>
            {
                UI.Set(dlg, "nameText", name);
                UI.Set(dlg, "dirText", dir);
                UI.Call(dlg, "okButton_Click");
            });
            return main;
        }

        //the repository's root, from where this file was compiled
        public static string Root([System.Runtime.CompilerServices.CallerFilePath] string file = "")
        {
            // Two levels up from tests/automate.Tests is the repository root.
            return Path.GetFullPath(Path.GetDirectoryName(file) + "/../..");
        }

        public static void Write(string path, string xml)
        {
            // Creates missing parent folders, so a test can write into a project folder that does
            // not exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, xml);
        }

        public static XmlDocument Xml(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }
    }
}
