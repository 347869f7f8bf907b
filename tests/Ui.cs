/*
 * Drives the application's main form from test code through a second thread that owns the form and
 * its message loop. The first access to Form starts that thread and waits until the form is shown.
 * Click posts mouse messages to a named private control and polls Messages for the first message
 * box. Every 50 milliseconds, a timer on the UI thread answers open dialogs from the Answers queue
 * or records and closes message boxes. Messages and Answers are shared between the two threads,
 * guarded by the Messages lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using iTunesAssistant;

namespace Tests
{
    /// <summary>
    /// One FormMain, created and run as Program does, on a UI thread of its own. A timer there
    /// answers each dialog: with the answer a test queued, else it keeps a message box's text and
    /// closes the box.
    /// </summary>
    static class Ui
    {
        public static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        public static readonly string Library = Path.Combine(Dir, "Library.txt");
        public static readonly List<string> Messages = new List<string>();
        public static readonly List<string> StartMessages = new List<string>();
        public static readonly Queue<Func<Form, bool>> Answers = new Queue<Func<Form, bool>>();
        static readonly Type _xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
        static FormMain _form;

        public static FormMain Form
        {
            get
            {
                // The lock makes concurrent first accesses start only one form.
                lock (_xplat)
                {
                    if (_form == null)
                    {
                        Start();
                    }
                    return _form;
                }
            }
        }
        static Ui()
        {
            // The static constructor runs before Start can build FormMain, so the form sees this
            // variable and a library file that already exists.
            Environment.SetEnvironmentVariable("ITUNES_LIBRARY", Library);
            File.WriteAllText(Library, "[Library]\n");
        }
        static void Start()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            // Dialogs need an STA thread, and a background thread lets the test process exit while
            // Application.Run still loops.
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += delegate { Answer(); };
                timer.Start();
                FormMain form = new FormMain();
                form.Shown += delegate { shown.Set(); };
                _form = form;
                Application.Run(form);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Blocks until the form has been shown, so Form never hands out a form that isn't
            // displayed yet.
            shown.WaitOne();
            lock (Messages)
            {
                // Message boxes raised while the form starts are kept apart here, so Click and
                // WaitMessage see only later ones.
                StartMessages.AddRange(Messages);
                Messages.Clear();
            }
        }

        public static T Get<T>(object owner, string field)
        {
            Type type = owner.GetType();
            // Walks up base types because a private field of a base class is not found through the
            // derived type.
            while (type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
        public static void Do(Action action)
        {
            Form.Invoke(action);
        }
        /// <summary>
        /// Clicks FormMain's control as the mouse does, through the message loop, with answers
        /// for the dialogs it opens; returns the first message box's text.
        /// </summary>
        public static string Click(string control, params Func<Form, bool>[] answers)
        {
            Control target = Get<Control>(Form, control);
            // Clears and queues under the same lock as the timer, so it never sees old messages
            // together with new answers.
            lock (Messages)
            {
                Messages.Clear();
                answers.ToList().ForEach(Answers.Enqueue);
            }
            // Posts a left button-down and then a button-up; wParam 1 marks the left button held,
            // and lParam places the point at (5,5) inside the control.
            Post(target, 0x201);
            Post(target, 0x202);
            return WaitMessage(60);
        }
        public static void Post(Control control, int message)
        {
            // The message parameter's type is looked up at run time, so the int is converted with
            // Enum.ToObject to fit it.
            MethodInfo post = Array.Find(_xplat.GetMethods(BindingFlags.Static | BindingFlags.NonPublic), m => m.Name == "PostMessage" && m.GetParameters().Length == 4);
            // The handle is read on the UI thread through Invoke.
            IntPtr handle = (IntPtr)Form.Invoke((Func<IntPtr>)(() => control.Handle));
            post.Invoke(null, new object[] { handle, Enum.ToObject(post.GetParameters()[1].ParameterType, message), (IntPtr)1, (IntPtr)((5 << 16) | 5) });
        }
        public static string WaitMessage(int seconds)
        {
            // Polls every 50 ms, so 60 seconds means 1200 checks before it gives up and returns
            // null.
            for (int i = 0; i < seconds * 20; i++)
            {
                lock (Messages)
                {
                    if (Messages.Count > 0)
                    {
                        return Messages[0];
                    }
                }
                Thread.Sleep(50);
            }
            return null;
        }
        /// <summary>
        /// Answers FormMain's file or folder dialog with path.
        /// </summary>
        public static Func<Form, bool> Pick(string path)
        {
            return f =>
            {
                // An existing directory selects the folder dialog; any other path selects the file
                // dialog.
                CommonDialog dialog = Get<CommonDialog>(_form, Directory.Exists(path) ? "fbd" : "ofd");
                if (Get<Form>(dialog, "form") != f)
                {
                    // Returning false leaves this answer at the head of the queue, so the next
                    // tick tries it again.
                    return false;
                }
                if (dialog is FolderBrowserDialog)
                {
                    ((FolderBrowserDialog)dialog).SelectedPath = path;
                    return Press(Get<Button>(dialog, "okButton"));
                }
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                return Press(Get<Button>(dialog, "openSaveButton"));
            };
        }
        public static bool Press(Button button)
        {
            // BeginInvoke defers the click until the current tick has returned and released the
            // Messages lock.
            button.BeginInvoke((Action)button.PerformClick);
            return true;
        }

        static void Answer()
        {
            // Iterates over a copy because closing a form changes OpenForms.
            foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (f == _form || !f.Visible)
                {
                    continue;
                }
                lock (Messages)
                {
                    // Only the head of the queue is tried, so answers apply in the order they were
                    // given.
                    if (Answers.Count > 0 && Answers.Peek()(f))
                    {
                        Answers.Dequeue();
                        continue;
                    }
                    // Only forms with this field are treated as message boxes; any other
                    // unanswered dialog stays open.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(f));
                        f.Close();
                    }
                }
            }
        }
    }
}
