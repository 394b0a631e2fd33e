/*
 * Test helpers that point the client's main and config databases at a fresh temporary folder, open
 * the main database, and use reflection to clear static settings fields and read private form
 * fields. Dialogs polls on a WinForms timer and applies one queued step to each new modal dialog,
 * closing any dialog beyond the queued steps. Parallel runs are disabled because every test shares
 * these static paths.
 */
using Client;
using DataProvider;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One temporary main database and config store shared by all tests.
    /// </summary>
    static class Db
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "receipt-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs before any member of Db is first used, so both paths are set before Open or any
        /// test reads them.
        /// </summary>
        static Db()
        {
            Directory.CreateDirectory(Dir);
            ClientContent.MainDataBase = Path.Combine(Dir, "main.db");
            ClientContent.ConfigDataBase = Path.Combine(Dir, "config.db");
        }

        public static void Open()
        {
            ProviderFactory.DatabaseSet(ClientContent.MainDataBase, null);
        }

        /// <summary>
        /// Forgets the cached values of a static settings class, as a new run of the program would.
        /// </summary>
        public static void Forget(Type type)
        {
            foreach (var f in type.GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)) f.SetValue(null, null);
        }

        public static T Get<T>(object form, string field)
        {
            // GetField returns null for an unknown name, so a mistyped field name ends in a
            // NullReferenceException.
            return (T)form.GetType().GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }
    }

    /// <summary>
    /// Answers the modal dialogs that a click opens, one step for each dialog in turn; records each dialog.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        private readonly Timer timer = new Timer { Interval = 200 };

        public Dialogs(params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            Form last = null;
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                // The timer fires every 200 ms while a dialog stays open; comparing with the last
                // form keeps each dialog from being handled twice.
                if (form == null || form == last) return;
                last = form;
                Seen.Add(form.GetType().Name + ":" + form.Text);
                if (queue.Count > 0) queue.Dequeue()(form); else form.Close();
            };
            timer.Start();
        }

        public static Action<Form> Press(int button)
        {
            // Buttons are counted from the left, so Press(0) clicks the leftmost.
            return f => f.Controls.OfType<Button>().OrderBy(b => b.Left).ElementAt(button).PerformClick();
        }

        public static Action<Form> Type(params string[] texts)
        {
            return f =>
            {
                // Only direct child text boxes are filled, top to bottom: texts[0] goes to the
                // topmost box.
                var boxes = f.Controls.OfType<TextBox>().OrderBy(b => b.Top).ToList();
                for (int i = 0; i < texts.Length; i++) boxes[i].Text = texts[i];
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        public void Dispose()
        {
            // Stops the polling, so dialogs opened later are left unanswered.
            timer.Dispose();
        }
    }
}
