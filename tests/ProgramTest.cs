using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using uTube_Grab_Manager.Serializer;
using uTube_Grab_Manager.WorkingClasses;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace uTube_Grab_Manager.Tests
{
    /// <summary>
    /// Each test starts as the program does on a new machine: an empty working folder for the
    /// index files, no media or PlayLists folder beside the program, and empty static lists.
    /// The stand-ins in stubs/ must be serving (stubs/with-stubs.sh).
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        protected const string CatCucumber = "cAt-CuKe7Qw";
        protected static readonly string CatalogueMedia = Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../../stubs/site/media"));
        protected readonly string WorkDir = Path.Combine(Path.GetTempPath(), "utgm-" + Guid.NewGuid().ToString("N"));

        protected ProgramTest()
        {
            Directory.CreateDirectory(WorkDir);
            Directory.SetCurrentDirectory(WorkDir);
            foreach (string _dir in new[] { "media", "PlayLists" })
            {
                if (Directory.Exists(Path.Combine(Application.StartupPath, _dir)))
                    Directory.Delete(Path.Combine(Application.StartupPath, _dir), true);
            }
            Restart();
        }

        public virtual void Dispose()
        {
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(WorkDir, true);
        }

        /// <summary>
        /// Empties the static lists, as a new run of the program starts with them.
        /// </summary>
        protected static void Restart()
        {
            Tracks._myTracks = new List<TrackInfo>();
            PlayList._myPlayLists = new List<PlayListInfo>();
            AutoComplete._autoCompleteInfo = new List<AutoCompleteInfo>();
            typeof(PlayListTracks).GetField("_tracks", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new List<TrackInfo>());
        }

        /// <summary>
        /// Starts the main window as Program.Main does, answering the licence dialogs, and goes
        /// on behind the licence check, which the stand-in always refuses.
        /// </summary>
        protected static frmCentre StartProgram()
        {
            frmCentre _form;
            using (new Dialogs(DialogResult.Cancel))
            {
                _form = new frmCentre();
            }
            _form.Show();
            Get<Control>(_form, "tabControl1").Enabled = true;
            return _form;
        }

        /// <summary>
        /// Opens the Library tab as a click on it does.
        /// </summary>
        protected static void OpenLibraryTab(frmCentre form)
        {
            Get<DevComponents.DotNetBar.TabControl>(form, "tabControl1").SelectedTab = Get<DevComponents.DotNetBar.TabItem>(form, "tiLibrary");
            Click(form, "tiLibrary_Click");
        }

        protected static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        protected static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// Runs the handler as a click on it does.
        /// </summary>
        protected static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Lets the worker threads' Invoke calls run until the condition holds.
        /// </summary>
        protected static void PumpUntil(Func<bool> condition, int seconds = 60)
        {
            Stopwatch _watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(_watch.Elapsed.TotalSeconds < seconds, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        protected static string CopyOfCatalogueVideo(string id, string file)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Copy(Path.Combine(CatalogueMedia, id + ".flv"), file, true);
            return file;
        }
    }

    /// <summary>
    /// Answers the modal dialogs that the code under test opens on this thread, and keeps what
    /// each one said. A handler may act on the dialog itself instead.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        private readonly Timer _timer = new Timer { Interval = 100 };
        private readonly List<Form> _before = Application.OpenForms.Cast<Form>().ToList();

        public Dialogs(DialogResult answer) : this(form => form.DialogResult = answer)
        {
        }

        public Dialogs(Action<Form> handler)
        {
            _timer.Tick += (sender, e) =>
            {
                foreach (Form _form in Application.OpenForms.Cast<Form>().Except(_before).ToList())
                {
                    FieldInfo _text = _form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Seen.Add(_text != null ? (string)_text.GetValue(_form) : _form.Text + ": " + string.Join(" ", _form.Controls.Cast<Control>().Select(c => c.Text)));
                    handler(_form);
                    _before.Add(_form);
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
