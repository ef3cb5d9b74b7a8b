using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Communication;
using StandIn;
using Xunit;

namespace LormeNix.Tests
{
    /// <summary>
    /// Closes a dialog or message box still open after the bound and keeps its text, so that a
    /// broken job fails its test instead of hanging it.
    /// </summary>
    internal class Watchdog : IDisposable
    {
        private static readonly TimeSpan Bound = TimeSpan.FromSeconds(30);
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
        private string stuck;

        public Watchdog()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
            {
                if (!opened.ContainsKey(form))
                {
                    opened[form] = DateTime.Now;
                }
                if (DateTime.Now - opened[form] > Bound)
                {
                    stuck = form.GetType().Name + " still open after " + Bound.TotalSeconds + " s: " + Text(form);
                    form.Close();
                }
                else
                {
                    Answer(form);
                }
            }
        }

        /// <summary>Answers a dialog that is open (nothing here: dialogs must close by themselves).</summary>
        protected virtual void Answer(Form form)
        {
        }

        protected static string Text(Form form)
        {
            return form.GetType().Name == "MessageBoxForm" ? Harness.Get<string>(form, "msgbox_text") : form.Text;
        }

        /// <summary>Fails the test when a dialog had to be closed.</summary>
        public void Check()
        {
            Assert.True(stuck == null, stuck);
        }

        public virtual void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>
    /// Runs the program's own handlers the way its window does, and answers the modal dialogs
    /// they open (the message boxes are closed and their texts kept).
    /// </summary>
    internal sealed class Harness : Watchdog
    {
        private readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private Action<Form> fileDialogAnswer;

        public StandInServer Server { get; private set; }
        public MainForm Main { get; private set; }
        public List<string> Messages { get; } = new List<string>();

        public Harness(bool license = true, CommunicationBase.INTERFACE_TYPE interfaceType = CommunicationBase.INTERFACE_TYPE.LAN)
        {
            Server = new StandInServer(0, 0, license);
            Server.Instrument.RunMilliseconds = 50;
            Server.Start();
            Environment.SetEnvironmentVariable("LORMENIX_GPIB_STANDIN", "127.0.0.1:" + Server.GpibPort);
            Program.ApplicationVariable.ApplicationSetting = new ApplicationSetting
            {
                InterfaceType = interfaceType,
                LanIpAddress = IPAddress.Loopback,
                LanPortNumber = Server.LanPort
            };
            Main = new MainForm();
            Main.Show();
            Application.DoEvents();
        }

        /// <summary>Answers the next dialog of type T with the given action.</summary>
        public void When<T>(Action<T> action) where T : Form
        {
            answers[typeof(T)] = form => action((T)form);
        }

        /// <summary>Answers the next file dialog with the given path and file type (counted from 1).</summary>
        public void WhenFileDialog(string pathname, int filterIndex = 1)
        {
            fileDialogAnswer = form =>
            {
                var combos = form.Controls.OfType<ComboBox>().ToList();
                combos[0].SelectedIndex = filterIndex - 1;
                combos[1].Text = pathname;
                form.Controls.OfType<Button>().ElementAt(1).PerformClick();
            };
        }

        /// <summary>Calls a private member of the main window (an event handler) and fails on a stuck dialog.</summary>
        public object Call(string name, params object[] arguments)
        {
            var result = Call(Main, name, arguments);
            Check();
            return result;
        }

        public static object Call(object target, string name, params object[] arguments)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, arguments);
        }

        public static T Get<T>(object target, string name)
        {
            var type = target.GetType();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var field = type.GetField(name, flags);
            return (T)(field != null ? field.GetValue(target) : type.GetProperty(name, flags).GetValue(target));
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        protected override void Answer(Form form)
        {
            if (form.GetType().Name == "MessageBoxForm")
            {
                Messages.Add(Text(form));
                form.Close();
            }
            else if (form.GetType().Name == "DialogForm" && fileDialogAnswer != null && answered.Add(form))
            {
                var answer = fileDialogAnswer;
                fileDialogAnswer = null;
                form.BeginInvoke(answer, form);
            }
            else if (answers.ContainsKey(form.GetType()) && Idle(form) && answered.Add(form))
            {
                // Posted, so that a message box the answer opens is closed by the next tick.
                form.BeginInvoke(answers[form.GetType()], form);
            }
        }

        /// <summary>A dialog that reads the instrument when shown is ready once it is back to IDLE.</summary>
        private static bool Idle(Form form)
        {
            var state = form.GetType().GetField("ExecutionState", BindingFlags.Instance | BindingFlags.NonPublic);
            return state == null || state.GetValue(form).ToString() == "IDLE";
        }

        public override void Dispose()
        {
            base.Dispose();
            Main.Close();
            Main.Dispose();
            Server.Dispose();
        }
    }
}
