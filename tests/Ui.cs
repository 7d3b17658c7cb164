using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;
using Xunit;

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
            var thread = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => { lock (Errors) Errors.Add(e.Exception); };
                context = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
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
                Assert.True(waited < timeout, "timed out waiting");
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

        private static IEnumerable<Control> Descendants(Control control) => new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Descendants));

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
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

        public Plugin(string sessions = null, bool start = true)
        {
            Obsalin.App.PathSessions = sessions ?? Path.Combine(Path.GetTempPath(), "sessions-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            App = Ui.Get(() => new AppPlugin(new Account { Code = "test", Id = "7" }, Menu));
            if (!start) return;
            Ui.Do(() => App.PluginForm().Show());
            Ui.Do(() => App.Start());
            Ui.Until(() => Ui.Field<Control>(Form, "BtnProses").Enabled);
        }

        public T Field<T>(string name) => Ui.Get(() => Ui.Field<T>(Form, name));

        public AppSession Session => Field<AppSession>("Session");

        public void Dispose() => Ui.Do(() => { App.Stop(); App.PluginForm().Close(); });
    }
}
