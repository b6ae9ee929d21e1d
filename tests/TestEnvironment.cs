using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GALDALIA.Tests
{
    /// <summary>
    /// Gives each test its own HOME / XDG_CONFIG_HOME (ApplicationData) and a data folder.
    /// </summary>
    public abstract class TestEnvironment : IDisposable
    {
        protected readonly string HomePath = Path.Combine(Path.GetTempPath(), "galdalia-tests", Guid.NewGuid().ToString("N"));

        static TestEnvironment()
        {
            // A host process's base directory ends with a separator; xunit's test domain under Mono does not.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith("/"))
                setup.ApplicationBase += "/";
        }

        protected TestEnvironment()
        {
            Environment.SetEnvironmentVariable("HOME", HomePath);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(HomePath, ".config"));
            Directory.CreateDirectory(DataPath);
        }

        protected string DataPath => Path.Combine(HomePath, "data");

        protected string AppDataPath => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        protected string ReadLog() => File.ReadAllText(Path.Combine(AppDataPath, "BWBC", "Logs", "SysLog.log"));

        protected static void WaitFor(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(15);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Runs the action, closing every modal dialog it opens (or those <paramref name="close"/> picks), then waits
        /// until <paramref name="wait"/> dialogs were closed; returns the dialogs' texts.
        /// </summary>
        protected static List<string> CloseDialogs(Action action, Func<Form, bool> close = null, int wait = 0)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && (close == null || close(f))).ToList())
                    {
                        texts.Add(string.Join(" ", Find<Label>(form).Select(l => l.Text)));
                        form.Close();
                    }
                };
                timer.Start();
                action();
                WaitFor(() => texts.Count >= wait);
            }
            return texts;
        }

        /// <summary>
        /// Runs the action, which must show a modal dialog of type T, and runs step on that dialog. A dialog that step
        /// leaves open is closed then; returns whether that was needed.
        /// </summary>
        protected static bool InDialog<T>(Action action, Action<T> step) where T : Form
        {
            bool shown = false, leftOpen = false;
            Exception failure = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    shown = true;
                    var closing = false;
                    dialog.FormClosing += (sender, args) => closing = true;
                    try { step(dialog); } catch (Exception ex) { failure = ex; }
                    if (!closing)
                    {
                        leftOpen = true;
                        dialog.Close();
                    }
                };
                timer.Start();
                action();
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.True(shown, typeof(T).Name + " was not shown");
            return leftOpen;
        }

        protected static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T found)
                    yield return found;
                foreach (var child in Find<T>(control))
                    yield return child;
            }
        }

        public virtual void Dispose()
        {
            try { Directory.Delete(HomePath, true); } catch (IOException) { }
        }
    }
}
