using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// clsFileTools keeps its state in statics and the forms share clsConfig: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArkFinder.Tests
{
    /// <summary>
    /// A temporary folder for the files a test makes; it is removed afterwards.
    /// </summary>
    public class clsTestFolder : IDisposable
    {
        public string Path;

        public clsTestFolder() : this(System.IO.Path.GetTempPath())
        {
        }

        public clsTestFolder(string parent)
        {
            Path = System.IO.Path.Combine(parent, "arkfinder-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
        }

        public string File(string name, byte[] data)
        {
            string filename = System.IO.Path.Combine(Path, name);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filename));
            System.IO.File.WriteAllBytes(filename, data);
            System.IO.File.SetLastWriteTime(filename, new DateTime(2020, 1, 1));
            return filename;
        }

        public string File(string name, string text)
        {
            return File(name, System.Text.Encoding.ASCII.GetBytes(text));
        }

        public void Dispose()
        {
            try { Directory.Delete(Path, true); }
            catch (Exception) { }
            // What the test's windows left is finalized now, while no window is being drawn: under
            // Mono, a font freed on the finalizer thread while the window thread makes one has
            // corrupted the heap now and then.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Bytes 0, 1, 2, ... of the given length.
        /// </summary>
        public static byte[] Bytes(int length)
        {
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++) data[i] = (byte)i;
            return data;
        }

        /// <summary>
        /// Pumps the form messages until the condition holds, for at most 30 seconds. On a time-out
        /// it names the open windows: a message box left open by the code is the usual cause.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                if (DateTime.Now >= end)
                {
                    string forms = "";
                    foreach (Form form in Application.OpenForms)
                        forms += " " + form.GetType().Name + (form.GetType().Name == "MessageBoxForm" ? ": " + Get(form, "msgbox_text") : "");
                    Assert.Fail("timed out; open windows:" + forms);
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action, closing each message box it shows; gives the last one's text, or null.
        /// </summary>
        public static string DismissMessages(Action action)
        {
            string shown = null;
            System.Windows.Forms.Timer dismiss = new System.Windows.Forms.Timer();
            dismiss.Interval = 100;
            dismiss.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        shown = (string)Get(form, "msgbox_text");
                        form.Close();
                        return;
                    }
            };
            dismiss.Start();
            try { action(); }
            finally { dismiss.Stop(); }
            return shown;
        }

        public static object Get(object obj, string field)
        {
            return obj.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        public static object Call(object obj, string method, params object[] args)
        {
            return obj.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }
    }
}
