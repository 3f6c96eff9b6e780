using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using G = clsGlobal.clsGlobal;
using L = clsLang.clsLang;

// The forms share one display and the program's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FolderProtect.Tests
{
    /// <summary>Reaches the private members of the program's forms, as the designer wires them.</summary>
    static class FormAccess
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static FieldInfo Field(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return f;
            }
            throw new MissingFieldException(name);
        }

        public static T Get<T>(object o, string field) => (T)Field(o.GetType(), field).GetValue(o);

        public static void Set(object o, string field, object value) => Field(o.GetType(), field).SetValue(o, value);

        public static object Call(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(All).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }
    }

    /// <summary>
    /// Answers the modal dialogs and message boxes that a call opens: a WinForms timer on the
    /// test's thread ticks inside the modal loop and hands each newly opened form to the test.
    /// </summary>
    static class Modal
    {
        public static readonly List<string> Seen = new List<string>();
        static Timer timer;

        /// <summary>Calls act with each new open form until act returns true.</summary>
        public static void Handle(Func<Form, bool> act)
        {
            Stop();
            var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (known.Contains(f) || !f.Visible) continue;
                    known.Add(f);
                    Seen.Add(TextOf(f));
                    if (act(f)) { Stop(); return; }
                }
            };
            timer.Start();
        }

        /// <summary>Answers every message box that opens with its first button (OK or Yes).</summary>
        public static void Dismiss(DialogResult answer = DialogResult.OK)
        {
            Seen.Clear();
            Handle(f =>
            {
                if (!IsMessageBox(f)) return false;
                f.DialogResult = answer;
                return false;
            });
        }

        public static void Stop()
        {
            if (timer == null) return;
            timer.Stop();
            timer.Dispose();
            timer = null;
        }

        public static bool IsMessageBox(Form f) => f.GetType().Name == "MessageBoxForm";

        /// <summary>The caption and text of a form; of a message box also its message.</summary>
        public static string TextOf(Form f)
        {
            FieldInfo msg = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            string body = msg != null ? (string)msg.GetValue(f) : string.Join("\n", f.Controls.Cast<Control>().Select(c => c.Text));
            return f.Text + "\n" + body;
        }
    }

    /// <summary>
    /// A test with the program's data folder and database in a temporary directory and the English
    /// texts loaded. Afterwards the forms it opened are disposed, clsGlobal's and clsLang's fields
    /// and the database file are put back, and the directory is removed.
    /// </summary>
    public abstract class ProgramDataTest : IDisposable
    {
        // The serial number the tests register.
        protected const string Serial = "SN123-45678-90ABC-DEF01";
        protected readonly string dir;
        protected readonly List<Form> forms = new List<Form>();
        readonly string prevDBFile = clsSQLite.clsSQLite.g_DBFile;
        readonly Dictionary<FieldInfo, object> state = typeof(G).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Concat(typeof(L).GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

        static ProgramDataTest()
        {
            // The English texts, so that each message is told apart (they are empty until loaded).
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "lang_en.ini");
            typeof(L).GetMethod("GetString", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { JObject.Parse(File.ReadAllText(file, Encoding.Unicode)) });
        }

        /// <summary>The directory is named name-{guid}.</summary>
        protected ProgramDataTest(string name)
        {
            dir = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            G.g_ProgramDataProdFolder = dir;
            clsSQLite.clsSQLite.g_DBFile = Path.Combine(dir, "test.db");
        }

        public virtual void Dispose()
        {
            Modal.Stop();
            forms.ForEach(f => f.Dispose());
            foreach (var s in state) s.Key.SetValue(null, s.Value);
            clsSQLite.clsSQLite.g_DBFile = prevDBFile;
            Directory.Delete(dir, true);
        }

        protected frmScreenWatermarkMain NewForm()
        {
            var f = new frmScreenWatermarkMain(true);
            forms.Add(f);
            return f;
        }

        protected static T C<T>(Form f, string name) => FormAccess.Get<T>(f, name);
    }
}
