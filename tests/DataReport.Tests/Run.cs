/*
 * Test harness that starts DEL_DataChart the way the client does. It writes TELRABEX.ini, copies
 * the data file unless told not to, creates the form with arguments "17" and "0", and pumps
 * messages so loading finishes. A WinForms timer answers modal dialogs while Wait pumps: message
 * boxes are recorded in Messages and closed, and a save dialog is pointed at SaveAs. Send reuses
 * the open form, and Dispose closes every open form and stops the timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IXRITOR.TELRABEX.Client.DataReport;
using Xunit;

// The tests share TELRABEX.ini and INavigator.xml in the program's folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataReport.Tests
{
    /// <summary>
    /// Starts DEL_DataChart as the TELRABEX client does: the request into TELRABEX.ini, then "17 0";
    /// the INavigator stand-in answers from Data/INavigator.xml (or finds no file). Message boxes are recorded and
    /// closed; a save dialog saves to SaveAs.
    /// </summary>
    class Run : IDisposable
    {
        public DEL_DataChart Form;
        public List<string> Messages = new List<string>();
        /// <summary>
        /// A fixed temp path, deleted in the constructor, so Csv only ever reads this run's export.
        /// </summary>
        public string SaveAs = Path.Combine(Path.GetTempPath(), "DataReport.Tests.csv");
        /// <summary>
        /// A WinForms timer, so Answer runs on the UI thread during Wait's DoEvents loop, while a
        /// dialog may be open.
        /// </summary>
        System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer();

        public Run(string request, string picCount = "5", bool data = true)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The old copy is deleted first, so data: false leaves no file and File.Copy does not
            // fail on an existing target.
            File.Delete(Path.Combine(dir, "INavigator.xml"));
            if (data)
                File.Copy(Path.Combine(dir, "Data", "INavigator.xml"), Path.Combine(dir, "INavigator.xml"));
            Ini(request, picCount);
            File.Delete(SaveAs);
            // Checks for dialogs every 50 ms.
            dialogs.Interval = 50;
            dialogs.Tick += new EventHandler(Answer);
            dialogs.Start();
            Form = new DEL_DataChart(new string[] { "17", "0" });
            Form.Show();
            // Pumps messages for 2.2 s so loading, and any message box it raises, finish before
            // the tests assert.
            Wait(2200);
        }

        static void Ini(string request, string picCount)
        {
            // The INI has a [Client] section with Data_Report and PicCount.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TELRABEX.ini"), "[Client]\r\nData_Report=" + request + "\r\nPicCount=" + picCount + "\r\n");
        }

        /// <summary>Sends the open window a new request as the TELRABEX client does: the INI, then message 11111 with WParam 17.</summary>
        public void Send(string request)
        {
            Ini(request, "5");
            // Message 11111 with WParam 17 is passed to the protected DefWndProc through
            // reflection.
            Message m = Message.Create(Form.Handle, 11111, (IntPtr)17, IntPtr.Zero);
            typeof(Form).GetMethod("DefWndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { m });
            Wait(2200);
        }

        public static void Wait(int ms)
        {
            // Pumps messages until the deadline. The 10 ms sleep keeps the loop from spinning at
            // full CPU.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public T Find<T>(string name = null) where T : Control
        {
            return Find<T>(Form, name);
        }

        /// <summary>
        /// Searches the tree depth first and returns the first control of type T, with any name
        /// when name is null, or null if none is found.
        /// </summary>
        public static T Find<T>(Control root, string name = null) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T && (name == null || c.Name == name))
                    return (T)c;
                T found = Find<T>(c, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Clicks a control as the user does (labels have no PerformClick), then lets the form work.</summary>
        public static void Click(Control c)
        {
            // Invokes the protected OnClick, then waits 300 ms so any dialog is answered.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Wait(300);
        }

        public string[] Csv()
        {
            return File.ReadAllLines(SaveAs);
        }

        private void Answer(object sender, EventArgs e)
        {
            // Copies the forms first, because closing a dialog changes Application.OpenForms
            // during the loop.
            foreach (Form f in new ArrayList(Application.OpenForms))
            {
                if (!f.Modal)
                    continue;
                // Mono's message box keeps its text in msgbox_text
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Only forms with a msgbox_text field are treated as message boxes; they are
                // recorded and closed with OK.
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(f));
                    f.DialogResult = DialogResult.OK;
                }
                else if (f.AcceptButton != null)
                {
                    // Any other modal form with an accept button is treated as a save dialog. Its
                    // file name is set to SaveAs, then it is accepted.
                    FileName(f).Text = SaveAs;
                    ((Button)f.AcceptButton).PerformClick();
                }
            }
        }

        /// <summary>
        /// Checks only direct children and matches the exact ComboBox type with DropDown style.
        /// Returns null if none is found.
        /// </summary>
        private static ComboBox FileName(Control c)
        {
            foreach (Control k in c.Controls)
            {
                if (k.GetType() == typeof(ComboBox) && ((ComboBox)k).DropDownStyle == ComboBoxStyle.DropDown)
                    return (ComboBox)k;
            }
            return null;
        }

        public void Dispose()
        {
            // Every open form is closed, including a separate pie window, before the main form is
            // disposed.
            foreach (Form f in new ArrayList(Application.OpenForms))
                f.Close();
            Form.Dispose();
            Wait(100);
            dialogs.Stop();
            dialogs.Dispose();
        }
    }
}
