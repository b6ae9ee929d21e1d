using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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

        /// <summary>
        /// Runs the action, closing every modal dialog it opens (or those <paramref name="close"/> picks); returns
        /// the dialogs' texts.
        /// </summary>
        protected static List<string> CloseDialogs(Action action, Func<Form, bool> close = null)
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
            }
            return texts;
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
