/*
 * This harness starts a real FormMain with its file names redirected into a fresh temp folder.
 * Dialogs answers modal windows from a timer so that blocking ShowDialog calls return, and Ui
 * reaches private fields and protected methods by reflection and pumps the message loop. Type,
 * Click, Press and Invoke pump after acting, so handlers queued by the action run before the next
 * assertion. Parallel runs are turned off for the whole assembly, because tests share
 * Application.OpenForms, the current directory and the system hot keys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Velnelia.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CommandTagLauncher.Tests
{
    /// <summary>
    /// Answers the modal dialogs that open while a test runs, so none can hang it: message boxes
    /// are recorded and answered with MessageAnswer, other dialogs go to the handler given for
    /// their type, or are cancelled.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// The timer ticks every 50 ms on the UI thread, so it keeps firing inside the message loop
        /// of a modal dialog that blocks the test.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Each form is answered at most once; a dialog still open on later ticks is skipped.
        /// </summary>
        private readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// Handlers are keyed by type name, so a dialog type that can't be referenced, such as the
        /// one SaveAs matches, can still be handled.
        /// </summary>
        private readonly Dictionary<string, Action<Form>> handlers = new Dictionary<string, Action<Form>>();

        public Dialogs()
        {
            timer.Tick += (sender, e) => Answer();
            // The timer starts in the constructor, which Launcher's property initializer runs
            // before Start, so messages raised while the form starts are recorded too.
            timer.Start();
        }

        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// This value is read when each message box is answered, so setting it affects only later
        /// boxes.
        /// </summary>
        public DialogResult MessageAnswer { get; set; } = DialogResult.OK;

        public void On<T>(Action<T> handler) where T : Form
        {
            // A later On for the same type replaces the earlier handler, and a handler stays
            // registered for every later dialog of that type.
            handlers[typeof(T).Name] = form => handler((T)form);
        }

        /// <summary>
        /// Fills Mono's save file dialog with the name and presses its save button.
        /// </summary>
        public void SaveAs(string fileName)
        {
            handlers["DialogForm"] = form =>
            {
                // The form's owner field holds the FileDialog whose combo box and button are
                // filled and pressed.
                var dialog = Ui.Field<FileDialog>(form, "owner");
                Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                Ui.Field<Button>(dialog, "openSaveButton").PerformClick();
            };
        }

        private void Answer()
        {
            // The open forms are copied first, since answering closes forms and would change the
            // collection during the loop.
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !form.Modal || !seen.Add(form))
                {
                    continue;
                }
                // A form is treated as a message box when it has the private msgbox_text field,
                // which also holds its text.
                var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    // Setting DialogResult on a modal form closes it, and ShowDialog returns this
                    // value.
                    form.DialogResult = MessageAnswer;
                }
                else if (handlers.TryGetValue(form.GetType().Name, out var handler))
                {
                    // Run outside the tick, which Mono doesn't re-enter, so the dialogs that the
                    // handler opens are answered too.
                    form.BeginInvoke(handler, form);
                }
                else
                {
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    public static class Ui
    {
        /// <summary>
        /// Each type up the chain is searched in turn, since GetField does not return private
        /// fields declared in base classes; the first match wins, and MissingFieldException is
        /// thrown when none is found.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void SetField(object owner, string name, object value)
        {
            // Only the runtime type's own non-public fields are searched, so the field must be
            // declared on that exact type.
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        /// <summary>
        /// A key pressed in the control, as its KeyDown event sees it.
        /// </summary>
        public static void Press(Control control, Keys keys)
        {
            // The protected OnKeyDown is called directly, which raises the control's KeyDown
            // without any real key message.
            Invoke(control, "OnKeyDown", new KeyEventArgs(keys));
        }

        public static void Invoke(object target, string method, params object[] arguments)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                // With DeclaredOnly each level is searched on its own, from the runtime type
                // upward, so the first declaration found is the most derived one.
                var found = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (found != null)
                {
                    found.Invoke(target, arguments);
                    Pump();
                    return;
                }
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        public static void Pump()
        {
            // Five rounds of DoEvents with 10 ms sleeps give about 50 ms of message handling,
            // roughly one tick of the Dialogs timer.
            for (var i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The condition is checked before the clock, so a condition already true returns at once;
        /// otherwise the loop pumps until it holds or more than the limit has passed, 5000 ms by
        /// default.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (milliseconds < watch.ElapsedMilliseconds)
                {
                    return false;
                }
                Pump();
            }
            return true;
        }

        public static string Run(string fileName, string arguments)
        {
            var info = new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                // All output is read before waiting for exit, so a full pipe can't stall the
                // child; the result is trimmed, which gives an empty string when nothing was
                // printed.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }
    }

    /// <summary>
    /// FormMain as the program starts it, with the files it keeps beside the exe kept in a
    /// folder of the test's own instead.
    /// </summary>
    public sealed class Launcher : IDisposable
    {
        /// <summary>
        /// The order matters: the folder exists before prepare writes into it, and both happen
        /// before Start shows the form.
        /// </summary>
        public Launcher(Action<Launcher> prepare = null)
        {
            Directory.CreateDirectory(Folder);
            prepare?.Invoke(this);
            Start();
        }

        /// <summary>
        /// A new GUID gives each Launcher its own folder, so two launchers in one test don't share
        /// files.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "CommandTagLauncher.Tests", Guid.NewGuid().ToString("N"));

        public Dialogs Dialogs { get; } = new Dialogs();

        /// <summary>
        /// Programs started by StartX are kept here, so Dispose can kill them.
        /// </summary>
        private readonly List<Process> programs = new List<Process>();

        public FormMain Form { get; private set; }

        public string File(string name)
        {
            return Path.Combine(Folder, name);
        }

        public void Start()
        {
            // The file names are swapped in after construction but before Show, so what the shown
            // form holds comes from this folder.
            Form = new FormMain();
            Ui.SetField(Form, "commandsFileName", File("Commands.xml"));
            Ui.SetField(Form, "commonOptionsFileName", File("CommonOptions.xml"));
            Ui.SetField(Form, "viewOptionsFileName", File("ViewOptions.xml"));
            Get<FormStateFixer>("formStateFixer1").Fixer.FileName = File("Windowstate.xml");
            Form.Show();
            Ui.Pump();
        }

        public T Get<T>(string field)
        {
            return Ui.Field<T>(Form, field);
        }

        public FilterListBox List
        {
            get { return Get<FilterListBox>("filterListBox1"); }
        }

        public TextBox FilterBox
        {
            // The FilterListBox must hold exactly one TextBox and one ListBox, or Single throws.
            get { return List.Controls.OfType<TextBox>().Single(); }
        }

        public ListBox ListBox
        {
            get { return List.Controls.OfType<ListBox>().Single(); }
        }

        public string[] Listed
        {
            // The names come back in display order, which is what the tests compare.
            get { return ListBox.Items.Cast<Command>().Select(command => command.Name).ToArray(); }
        }

        public Launcher WithoutInitialSearch()
        {
            Get<CheckBox>("checkBoxInitialSearch").Checked = false;
            return this;
        }

        public void Type(string filter)
        {
            // Setting Text raises the change handling; the pump then lets any queued refresh of
            // the list run.
            FilterBox.Text = filter;
            Ui.Pump();
        }

        /// <summary>
        /// A key that reaches the form's command keys, as the menu shortcuts do.
        /// </summary>
        public void Shortcut(Keys keys)
        {
            // ProcessCmdKey is called with a key message built for the form's handle, so the
            // form's command-key handling sees the key as it would see a menu shortcut.
            Ui.Invoke(Form, "ProcessCmdKey", Message.Create(Form.Handle, 0x100, (IntPtr)keys, IntPtr.Zero), keys);
        }

        public void Click(string menuItem)
        {
            // PerformClick runs the click handlers at once; if they open a modal dialog, this call
            // blocks until Dialogs answers it.
            Get<ToolStripMenuItem>(menuItem).PerformClick();
            Ui.Pump();
        }

        public FileCommand Add(string name, string fileName = "/usr/bin/touch", params string[] tags)
        {
            // Each added command starts in the test folder, and its file defaults to
            // /usr/bin/touch.
            var command = new FileCommand { Name = name, FileName = fileName, WorkingDirectory = Folder };
            command.Tags.AddRange(tags);
            // The command goes straight into Form.Commands, without the edit dialog.
            Form.Commands.Add(command);
            return command;
        }

        /// <summary>
        /// Runs a program of the X display's, stopped with the launcher, and waits for its window.
        /// </summary>
        public Process StartX(string fileName)
        {
            var process = Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = false });
            // The process is recorded before the wait, so Dispose kills it even when no window
            // appears.
            programs.Add(process);
            // xdotool prints the process's window ids, so any output means a window exists;
            // WaitFor allows 5 seconds.
            Xunit.Assert.True(Ui.WaitFor(() => Ui.Run("xdotool", "search --pid " + process.Id) != string.Empty), fileName + " shows no window");
            return process;
        }

        public void Exit()
        {
            Click("toolStripMenuItemExit");
            Form.Dispose();
        }

        public void Dispose()
        {
            // Exit runs only if the test hasn't already exited; then the timer stops, the folder
            // is deleted with its contents, and each started program is killed and awaited.
            if (!Form.IsDisposed)
            {
                Exit();
            }
            Dialogs.Dispose();
            Directory.Delete(Folder, true);
            foreach (var program in programs)
            {
                program.Kill();
                program.WaitForExit();
            }
        }
    }
}
