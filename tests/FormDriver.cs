/*
 * Test helper that shows a real MainForm and reaches its private fields and methods through
 * reflection. It fills the form's channel and settings tables with values none of which is a first
 * item, compares two forms' tables, clicks the port menu and closes modal message boxes with a
 * timer. Radio starts the script stubs/radio/radio.py as a separate python3 process, on a
 * temporary path used as its port. Tests run one at a time across the assembly, which matters
 * because the forms and message boxes share one UI thread.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Teltera.Tests
{
    /// <summary>Runs a MainForm as the program does and reaches its parts by name.</summary>
    sealed class FormDriver : IDisposable
    {
        public readonly MainForm Form = new MainForm();

        public FormDriver()
        {
            Form.Show();
            // Runs the messages that Show queued, so the form has loaded and drawn before a test
            // reads its grids.
            Application.DoEvents();
        }

        public T Field<T>(string name)
        {
            // Public is included so a field is found whatever its visibility. An unknown name
            // makes GetField return null, which throws here. A field of another type fails the
            // cast.
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public object Call(string name, params object[] args)
        {
            // Only non-public methods are searched, so a public name gives null and throws. An
            // exception inside the method reaches the test wrapped in a TargetInvocationException.
            return typeof(MainForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        public DataTable Channels { get { return Field<DataTable>("dt_Channels"); } }
        public DataTable Tree { get { return Field<DataTable>("dt_Tree"); } }

        /// <summary>Two channels and every setting, none of them at its first item.</summary>
        public void Fill()
        {
            object[][] channels = {
                new object[] { "433075.00", "446006.25", "CTCSS 67.0", "CTCSS 250.3", "Высокая", "Да" },
                new object[] { "433100.00", "433100.00", "Нет", "CTCSS 100.0", "Низкая", "Нет" } };
            string[] fields = { "RX_frq", "TX_frq", "Decoder", "Coder", "TX_Pwr", "Scan" };
            // Only rows 0 and 1 of the channel table are filled; the other rows keep what the form
            // put there.
            for (int row = 0; row < channels.Length; row++)
                for (int i = 0; i < fields.Length; i++) Channels.Rows[row][fields[i]] = channels[row][i];
            // The array holds pairs: a key found through dt_Tree's primary key, then the text for
            // that row's Value column. For example, 16 gets "600 c". A key with no row makes Find
            // return null and the assignment throws.
            object[] settings = { 11, "Вкл", 13, "Вкл", 14, "Монитор", 15, "7", 16, "600 c", 17, "Разрешено",
                21, "С приоритетом", 22, "Канал 60", 23, "Вкл", 24, "5", 25, "3",
                41, "Вкл", 42, "4", 43, "2", 44, "Выкл", 45, "Вкл", 46, "Вкл" };
            for (int i = 0; i < settings.Length; i += 2) Tree.Rows.Find(settings[i])["Value"] = settings[i + 1];
        }

        public static void AssertSameTables(FormDriver expected, FormDriver actual)
        {
            // Each row is compared as its values joined with "|". The loop runs over the expected
            // table's row count, so extra rows in actual are not checked.
            foreach (string table in new[] { "dt_Channels", "dt_Tree" })
                for (int row = 0; row < expected.Field<DataTable>(table).Rows.Count; row++)
                    Assert.Equal(
                        string.Join("|", expected.Field<DataTable>(table).Rows[row].ItemArray),
                        string.Join("|", actual.Field<DataTable>(table).Rows[row].ItemArray));
        }

        /// <summary>Chooses a port in the port list, as a click on it does.</summary>
        public void ChoosePort(string port)
        {
            ToolStripDropDownButton button = Field<ToolStripDropDownButton>("toolStripDropDownButtonPort");
            // Each call adds one more item to the drop-down before clicking it.
            button.DropDownItems.Add(port).PerformClick();
        }

        /// <summary>Runs action and closes the message box it shows; returns that box's title.</summary>
        public string CloseMessageBox(Action action)
        {
            string title = null;
            // A Windows Forms timer ticks on the UI thread, and a modal message box keeps that
            // thread's message loop running. So a tick comes while action is still blocked inside
            // the box. The first tick that finds such a box closes it and stops the timer. If
            // action shows no box, the timer is disposed when action returns and the title stays
            // null.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                    if (open != Form) { title = open.Text; open.Close(); timer.Stop(); return; }
            };
            timer.Start();
            action();
            timer.Dispose();
            return title;
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }

    /// <summary>The radio stand-in, stubs/radio/radio.py, on a port of its own, with its options.</summary>
    sealed class Radio : IDisposable
    {
        /// <summary>
        /// A fresh temporary path per instance, passed to the script as its port. The constructor
        /// waits until a file exists there.
        /// </summary>
        public readonly string Port = Path.Combine(Path.GetTempPath(), "teltera-radio-" + Guid.NewGuid().ToString("N"));
        readonly Process process;

        public Radio(string image, string options = "")
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/radio/radio.py"))) dir = Path.GetDirectoryName(dir);
            // The options go in unquoted, so one string may carry several flags. The script path,
            // port and image are each quoted.
            process = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --port \"{1}\" {2} \"{3}\"", Path.Combine(dir, "stubs/radio/radio.py"), Port, options, image)) { UseShellExecute = false });
            // Waits at most 100 × 50 ms, that is 5 s, then goes on either way.
            for (int i = 0; i < 100 && !File.Exists(Port); i++) Thread.Sleep(50);
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(Port);
        }
    }
}
