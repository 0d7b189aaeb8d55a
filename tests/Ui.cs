using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace vallelix.Tests
{
    // Runs ConvertForm as Program does, with a message loop, and acts on it as a user would. Under Mono
    // the message boxes and file dialogs are forms in Application.OpenForms.
    sealed class Ui : IDisposable
    {
        // One thread runs every window in turn: Mono's synchronization context posts through a
        // control of the first thread that ran a message loop.
        static readonly BlockingCollection<Action> runs = new BlockingCollection<Action>();

        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        ConvertForm form;
        readonly ManualResetEventSlim clicked = new ManualResetEventSlim(true);
        readonly ManualResetEventSlim closed = new ManualResetEventSlim();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action run in runs.GetConsumingEnumerable())
                    run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public Ui()
        {
            Directory.CreateDirectory(Folder);
            ManualResetEventSlim shown = new ManualResetEventSlim();
            runs.Add(() =>
            {
                form = new ConvertForm();
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
                closed.Set();
            });
            Assert.True(shown.Wait(30000), "The window of an earlier test is still open.");
        }

        public string File(string name)
        {
            return Path.Combine(Folder, name);
        }

        public T Get<T>(Func<ConvertForm, T> read)
        {
            return (T)form.Invoke(read, form);
        }

        public T Control<T>(string name) where T : Control
        {
            return Get(f => (T)f.Controls.Find(name, true)[0]);
        }

        public void Do(Action<ConvertForm> act)
        {
            form.Invoke(act, form);
        }

        // A private field of the form, such as the temporary folder that it keeps.
        public object Field(string name)
        {
            return Get(f => typeof(ConvertForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
        }

        // Clicks a button of the form without waiting, as its handler may open a modal box.
        public void Click(string name)
        {
            Assert.True(clicked.Wait(30000));
            clicked.Reset();
            form.BeginInvoke((Action)(() =>
            {
                ((IButtonControl)form.Controls.Find(name, true)[0]).PerformClick();
                clicked.Set();
            }));
        }

        public void Until(Func<ConvertForm, bool> done)
        {
            for (int i = 0; i < 600 && !Get(done); i++)
                Thread.Sleep(50);
            Assert.True(Get(done));
        }

        Form Box()
        {
            return Get(f => Application.OpenForms.Cast<Form>().FirstOrDefault(o => o != f && o.Visible));
        }

        // The text of the message box that opens, which stays open.
        public string Message()
        {
            Until(f => Box() != null);
            Form box = Box();
            return Get(f => (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
        }

        // Answers the message box that opens with a button and gives its text.
        public string Answer(string button = "OK")
        {
            string text = Message();
            Press(button);
            return text;
        }

        // Answers the file dialog that opens with a file name.
        public void Choose(string fileName)
        {
            Until(f => Box() != null);
            Form dialog = Box();
            Do(f => dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName);
            Do(f => dialog.AcceptButton.PerformClick());
            Idle();
        }

        // Waits for the last click to be handled and finds no box left open.
        public void Idle()
        {
            Assert.True(clicked.Wait(30000));
            Assert.Null(Get(f => Box()));
        }

        void Press(string button)
        {
            Form box = Box();
            Do(f => box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick());
            Until(f => Box() == null);
        }

        // Closes the window with its Close button.
        public void Dispose()
        {
            if (!closed.IsSet)
            {
                Until(f => Box() == null);
                Idle();
                Click("closeButton");
                Assert.True(closed.Wait(30000));
            }
            Directory.Delete(Folder, true);
        }
    }
}
