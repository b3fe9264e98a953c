/*
 * Runs each test body on one background STA thread that drains a static work queue, so every
 * WinForms window a test creates belongs to that thread. Run posts the body, blocks the calling
 * test thread until it ends and rethrows any failure there. Each App starts a Server on port 0
 * from seed.json and writes the port it reports into config.ini before the first MainForm is
 * created, and a 50 ms timer answers message boxes. That thread never calls Application.Run, so
 * Pump and Settle drive the message loop by hand with DoEvents. The finders search all open forms,
 * newest first.
 */
using CadresControlSystem;
using CadresServerStub;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace CadresControlSystem.Tests
{
    /// <summary>
    /// The client's MainForm against a fresh server stand-in on a free loopback port. Every
    /// window lives on one thread; message boxes are answered from the Answers queue (Yes/OK
    /// when it is empty) and their text kept in Messages.
    /// </summary>
    public sealed class App : IDisposable
    {
        /// <summary>
        /// Shared by every App. The UI thread runs one action at a time, so a second Run waits
        /// until the first body, including its Dispose, has finished.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly string dir = AppDomain.CurrentDomain.BaseDirectory;

        static App()
        {
            // GetConsumingEnumerable blocks while the queue is empty. The thread is a background
            // thread so it does not keep the process alive.
            Thread ui = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            // The apartment state has to be set before Start, and WinForms expects an STA thread.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public static void Run(Action<App> body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                // The using disposes the App, closing forms and stopping the server, even when the
                // body throws, and this happens before done is set.
                try { using (App app = new App()) body(app); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            // Capture keeps the original stack trace while rethrowing on the waiting test thread,
            // so xUnit reports the real failure.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public readonly Server Server;
        public MainForm Main;
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        readonly System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 50 };

        App()
        {
            // Port 0 is passed in, and the port actually used is read back from Server.Port on the
            // next line.
            Server = Server.Start(0, Path.Combine(dir, "seed.json"));
            // This runs before Restart creates the first MainForm, so the port is already in
            // config.ini when the form starts.
            new IniFile(Path.Combine(dir, "config.ini")).WritePrivateString("server", "port", Server.Port.ToString());
            // A Forms timer ticks only through a running message loop. A modal message box runs
            // its own loop, so the tick still fires while the box blocks the code that opened it.
            boxes.Tick += AnswerBoxes;
            boxes.Start();
            Restart();
        }

        /// <summary>Closes the client and starts it again against the same server.</summary>
        public void Restart()
        {
            if (Main != null) Main.Close();
            Main = new MainForm();
            Main.Show();
            // Waits until the root control of the new form has a window handle.
            Pump(() => Main.GetRootControl().IsHandleCreated);
        }

        void AnswerBoxes(object sender, EventArgs e)
        {
            // Boxes are matched by their type name. The list is copied because setting
            // DialogResult closes the box and changes OpenForms during the loop.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
            {
                // Joins every non-null private string field of the box with " | ". A check with
                // Contains then finds the text whichever field holds it.
                Messages.Add(string.Join(" | ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)).Where(v => v != null)));
                // Setting DialogResult closes the modal box with that result. Queued answers are
                // used in order, and Yes is used once the queue is empty.
                box.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.Yes;
            }
        }

        /// <summary>Runs the message loop until the condition holds.</summary>
        public void Pump(Func<bool> until, int timeoutMs = 8000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            // The condition is tested before any wait, so one that already holds returns without
            // pumping. The timeout is measured by wall clock.
            while (!until())
            {
                if (DateTime.Now > end) throw new TimeoutException("The screen did not reach the expected state");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Lets the replies already on their way arrive.</summary>
        public void Settle(int ms = 400)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // Always pumps for the full time, even if nothing is pending.
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>
        /// Depth-first pre-order: each control comes before its own children.
        /// </summary>
        static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control child in All(c)) yield return child;
            }
        }

        IEnumerable<Control> Everything()
        {
            // Forms are reversed so the most recently opened come first, and each form comes
            // before its controls. ToList takes a snapshot of OpenForms.
            return Application.OpenForms.Cast<Form>().Reverse().ToList().SelectMany(f => new Control[] { f }.Concat(All(f)));
        }

        public T Find<T>(string name) where T : Control
        {
            // Because the search goes newest first, a dialog's control wins over a control with
            // the same name in MainForm. Returns null when nothing matches.
            return Everything().OfType<T>().FirstOrDefault(c => c.Name == name);
        }

        public T Form<T>() where T : Form
        {
            // LastOrDefault picks the most recently opened form of that type.
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        public T WaitForm<T>() where T : Form
        {
            Pump(() => Form<T>() != null && Form<T>().Visible);
            return Form<T>();
        }

        public Button Button(string text)
        {
            // Unlike Find, this takes the last visible match in the newest-first order.
            return Everything().OfType<Button>().LastOrDefault(b => b.Text == text && b.Visible);
        }

        public void Click(string text)
        {
            Button button = Button(text);
            if (button == null) throw new InvalidOperationException("No button " + text);
            button.PerformClick();
        }

        /// <summary>Clicks a tool strip button of the newest window that has it.</summary>
        public void Tool(string name)
        {
            // First throws when no tool strip item has that name.
            Everything().OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == name).PerformClick();
        }

        public void Type(string name, string text)
        {
            // Find returns null for a missing name, so a wrong name fails here on the Text
            // assignment.
            Find<TextBox>(name).Text = text;
        }

        public void SignIn(string login, string password)
        {
            Type("textBox_UserName", login);
            Type("textBox_Password", password);
            Find<Button>("button_Authorization").PerformClick();
            // Stops once the root control is the global panel (signed in) or a message box was
            // recorded. Messages left from earlier steps make this return at once.
            Pump(() => Main.GetRootControl() is frame_globalpanel || Messages.Count > 0);
            Settle(100);
        }

        /// <summary>Opens a page of the main panel and waits for its grid to fill.</summary>
        public DataGridCustom Page(string button, string grid = "dataGridCustom", int rows = 1)
        {
            Click(button);
            DataGridCustom found = null;
            // found is assigned inside the condition, so the grid that passed is the one returned.
            // With rows set to 0 this only waits for the grid to exist.
            Pump(() => (found = Find<DataGridCustom>(grid)) != null && found.dataGrid.Rows.Count >= rows);
            Settle(200);
            return found;
        }

        public static List<string> Column(DataGridCustom grid, int column)
        {
            // Appending "" turns a null cell value into an empty string.
            return grid.dataGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value + "").ToList();
        }

        public static void Select(DataGridCustom grid, int column, string value)
        {
            // First throws when no row has that value. Clearing the selection first leaves exactly
            // one row selected.
            DataGridViewRow row = grid.dataGrid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value + "" == value);
            grid.dataGrid.ClearSelection();
            row.Selected = true;
        }

        public void Dispose()
        {
            boxes.Stop();
            // Closes the newest forms first, working on a copy because closing changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                f.Close();
                f.Dispose();
            }
            // Lets the messages raised by closing run before the server stops.
            Settle(100);
            Server.Stop();
        }
    }
}
