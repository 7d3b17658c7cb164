using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;
using Sunny.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the forms on one UI thread with its message loop, as the host does; tests reach it
    /// through Do/Get and wait with Until. Pages come from a fresh STUB_PAGES folder.
    /// </summary>
    public static class Ui
    {
        private static SynchronizationContext context;
        public static readonly List<Exception> Errors = new List<Exception>();
        public static readonly string Pages = Path.Combine(Path.GetTempPath(), "pages-" + Guid.NewGuid().ToString("N"));

        static Ui()
        {
            Environment.SetEnvironmentVariable("STUB_PAGES", Pages);
            var ready = new ManualResetEventSlim();
            SynchronizationContext made = null;
            var thread = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => { lock (Errors) Errors.Add(e.Exception); };
                made = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(made);
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            context = made;
        }

        public static T Get<T>(Func<T> func)
        {
            T result = default(T);
            Exception error = null;
            context.Send(_ =>
            {
                try { result = func(); }
                catch (Exception ex) { error = ex; }
            }, null);
            if (error != null) throw new TargetInvocationException(error);
            return result;
        }

        public static void Do(Action action) => Get(() => { action(); return 0; });

        /// <summary>Runs the action later on the UI thread, for actions that open a modal dialog.</summary>
        public static void Post(Action action) => context.Post(_ => action(), null);

        public static void Until(Func<bool> condition, int timeout = 15000)
        {
            for (var waited = 0; !Get(condition); waited += 50)
            {
                Assert.True(waited < timeout, "timed out waiting " + string.Join("; ", Errors));
                Thread.Sleep(50);
            }
        }

        /// <summary>Answers the first open dialog that holds a button with that result.</summary>
        public static void Answer(DialogResult answer)
        {
            Button button = null;
            Until(() => (button = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Cast<Control>().SelectMany(Descendants))
                .OfType<Button>().FirstOrDefault(b => b.DialogResult == answer)) != null);
            Do(() => button.PerformClick());
        }

        /// <summary>Types the text into the open modal dialog's box and answers OK.</summary>
        public static void Input(string text)
        {
            Until(() => Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Controls.OfType<TextBox>().Any()));
            Do(() => Application.OpenForms.Cast<Form>().First(f => f.Modal).Controls.OfType<TextBox>().Single().Text = text);
            Answer(DialogResult.OK);
        }

        public static T Open<T>(Func<T, bool> match = null) where T : Form
        {
            T form = null;
            Until(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(match ?? (f => true))) != null);
            return form;
        }

        private static IEnumerable<Control> Descendants(Control control) => new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Descendants));

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>The file's text; "" while it is missing or being written.</summary>
        public static string Read(string file)
        {
            try { return File.ReadAllText(file); }
            catch (IOException) { return ""; }
        }

        /// <summary>Writes the page that the browser stand-in reads for the address.</summary>
        public static void Page(string url, string html)
        {
            var uri = new Uri(url);
            var path = Uri.UnescapeDataString(uri.AbsolutePath);
            var file = Path.Combine(Pages, uri.Host, (path.EndsWith("/") ? path + "index.html" : path).TrimStart('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, html);
        }
    }

    /// <summary>The host's menu form, as the example makes it: shows the count it is given.</summary>
    public class Menu
    {
        public string Count;

        public void Kind(Account account, string count) => Count = count;
    }

    /// <summary>A plug-in made and started as the host does, with its own sessions folder.</summary>
    public class Plugin : IDisposable
    {
        public readonly AppPlugin App;
        public readonly Menu Menu = new Menu();
        public FrmSolvitraInternational Form => App.FrmPlugin;

        public static string NewFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sessions-" + Guid.NewGuid().ToString("N"))).FullName + Path.DirectorySeparatorChar;

        public Plugin(string sessions = null)
        {
            Obsalin.App.PathSessions = sessions ?? NewFolder();
            LeadLists.PathFile = Obsalin.App.PathSessions + "leadlists.json";
            App = Ui.Get(() => new AppPlugin(new Account { Code = "test", Id = "7" }, Menu));
            Ui.Do(() => App.PluginForm().Show());
            Ui.Post(() => App.Start());
            Ui.Until(() => Ui.Field<AppSession>(Form, "Session")?.Logs.Any(l => l.Message == BaseConfig<ConfigKind>.Current.ReadyToStart) == true);
        }

        public T Field<T>(string name) => Ui.Get(() => Ui.Field<T>(Form, name));

        public AppSession Session => Field<AppSession>("Session");

        /// <summary>Stops the plug-in as the host does; fails on any error its handlers threw meanwhile.</summary>
        public void Dispose()
        {
            Ui.Do(() => { if (!Form.IsDisposed) App.Stop(); App.PluginForm().Close(); });
            lock (Ui.Errors)
            {
                var errors = Ui.Errors.ToList();
                Ui.Errors.Clear();
                Assert.Empty(errors);
            }
        }
    }
}
