using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using alnolio;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace alnolio.Tests
{
    /// <summary>
    /// Runs the program's windows on one UI thread of their own, in a copy of the program's folder,
    /// answers its message boxes and file dialogs as a user would, and sends line commands to the
    /// engine stand-in.
    /// </summary>
    [CollectionDefinition("Window")]
    public class WindowCollection : ICollectionFixture<WindowCollection.ProgramExit>
    {
        public class ProgramExit : IDisposable
        {
            public void Dispose()
            {
                Ui.Exit();
            }
        }
    }

    static class Ui
    {
        static Control _invoker;
        static CryptoPhoneInterface _window;
        static readonly HashSet<Form> _answered = new HashSet<Form>();
        static OpenFileDialog _dialog;
        static string _file;

        /// <summary>The texts of the message boxes shown, in order</summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>The answer given to the next message boxes</summary>
        public static DialogResult Answer = DialogResult.Yes;
        /// <summary>The program's folder for the tests</summary>
        public static readonly string App = Path.Combine(Path.GetTempPath(), "alnolio-tests-" + Guid.NewGuid().ToString("N"));

        static Ui()
        {
            string bin = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
            foreach (string file in new[] { "Config.xml", "History.xml" })
                Copy(Path.Combine(bin, file), Path.Combine(App, file));
            foreach (string dir in new[] { "System", "Languages", "Themes", "Sounds" })
                foreach (string file in Directory.GetFiles(Path.Combine(bin, dir)))
                    Copy(file, Path.Combine(App, dir, Path.GetFileName(file)));

        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(from, to, true);
        }

        /// <summary>The UI thread, started on first use (not in the type initializer, which it needs)</summary>
        static Control Invoker()
        {
            lock (Messages)
            {
                if (_invoker != null) return _invoker;
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread ui = new Thread(() =>
                {
                    _invoker = new Control();
                    IntPtr handle = _invoker.Handle;
                    System.Windows.Forms.Timer user = new System.Windows.Forms.Timer();
                    user.Interval = 50;
                    user.Tick += AnswerDialogs;
                    user.Start();
                    ready.Set();
                    Application.Run();
                });
                ui.IsBackground = true;
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                ready.WaitOne();
                return _invoker;
            }
        }

        public static void Run(Action action)
        {
            Invoker().Invoke(action);
        }

        public static T Run<T>(Func<T> function)
        {
            return (T)Invoker().Invoke(function);
        }

        /// <summary>
        /// The main window, started as Program.Main starts it (the licence is refused here), then
        /// with the engine started directly behind the licence check
        /// </summary>
        public static CryptoPhoneInterface Window()
        {
            Run(() =>
            {
                if (_window != null && !_window.IsDisposed) return;
                RuntimeHelpers.RunClassConstructor(typeof(CryptoPhoneInterface).TypeHandle);
                Configuration.AbPath = App;
                typeof(CryptoPhoneInterface).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                Configuration.DevicesInfo = new List<DeviceIO.devicesIO>();
                Configuration.LinesInfo = new List<Lines.Line>();
                _window = CryptoPhoneInterface.Instance;
                Get<Label>(_window, "labelStatus").TextChanged += (sender, e) => { lock (Statuses) Statuses.Add(((Label)sender).Text); };
                _window.Show();
                LicenceScreenAtStart = Find<LicenseForm>();
                LicenceScreenAtStart.Close();
                GreenEnabledBeforeEngine = Get<PictureBox>(_window, "pictureCall").Enabled;
                _window.StartEngine();
            });
            return _window;
        }

        /// <summary>Every text the status label showed</summary>
        public static readonly List<string> Statuses = new List<string>();

        /// <summary>Waits until the status label has shown the text of that key since the last Mark</summary>
        public static bool Shown(string key)
        {
            return WaitFor(() => { lock (Statuses) return Statuses.Contains(Text(key)); });
        }

        public static void Mark()
        {
            lock (Statuses) Statuses.Clear();
        }

        /// <summary>Exit from the main window, so that the engine's threads end with the tests</summary>
        public static void Exit()
        {
            Run(() => { if (_window != null && !_window.IsDisposed) _window.Close(); });
        }

        public static LicenseForm LicenceScreenAtStart;
        public static bool GreenEnabledBeforeEngine;

        public static T Find<T>() where T : Form
        {
            foreach (Form form in Application.OpenForms)
                if (form is T) return (T)form;
            return null;
        }

        /// <summary>A private field of one of the program's objects</summary>
        public static T Get<T>(object owner, string field)
        {
            Type type = owner as Type ?? owner.GetType();
            FieldInfo info = null;
            for (; info == null; type = type.BaseType)
                info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
            return (T)info.GetValue(owner is Type ? null : owner);
        }

        /// <summary>A click on a control of a form, on the UI thread</summary>
        public static void Click(object owner, string control)
        {
            Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(owner, control), new object[] { EventArgs.Empty }));
        }

        /// <summary>The file the next file dialog of that form is given</summary>
        public static void Choose(object form, string file)
        {
            _dialog = Get<OpenFileDialog>(form, "openFileDialogTheme");
            _file = file;
        }

        public static string LastMessage
        {
            get { lock (Messages) return Messages.Count == 0 ? null : Messages[Messages.Count - 1]; }
        }

        static void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                if (form.GetType().Name == "MessageBoxForm" && _answered.Add(form))
                {
                    lock (Messages) Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    DialogResult answer = Answer;
                    form.BeginInvoke(new MethodInvoker(() => form.DialogResult = answer));
                }
                else if (form.GetType().Name == "DialogForm" && _file != null)
                {
                    Get<Control>(_dialog, "fileNameComboBox").Text = _file;
                    _file = null;
                    Get<Button>(_dialog, "openSaveButton").PerformClick();
                }
            }
        }

        /// <summary>Waits until the condition, evaluated on the UI thread, holds</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100; i++)
            {
                if (Run(condition)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>A line command to the engine stand-in: the far end, the network, a key</summary>
        public static void Line(string command)
        {
            using (StreamWriter line = new StreamWriter(new FileStream(Environment.GetEnvironmentVariable("ALNOLIO_LINE"), FileMode.Open, FileAccess.Write)))
                line.WriteLine(command);
        }

        public static string Status()
        {
            return Run(() => Get<Label>(Window(), "labelStatus").Text);
        }

        public static string Text(string key)
        {
            return Configuration.GetLanguageString(key);
        }
    }
}
