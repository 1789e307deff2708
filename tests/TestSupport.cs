using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using About;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RoadCoreWiz.Tests
{
    // Answers the modal windows that open while an action runs, as a user would, and reaches the form's own members.
    static class Ui
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // Runs the action; each modal window that opens is handed to answer (default: No / Cancel). Returns the message
        // box texts and the type names of the other windows, in order.
        public static List<string> Answer(Action action, Action<Form> answer = null)
        {
            List<string> seen = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && answered.Add(f)).ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", All);
                    seen.Add(text != null ? (string)text.GetValue(form) : form.GetType().Name);
                    (answer ?? Dismiss)(form);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        public static void Dismiss(Form form)
        {
            form.DialogResult = form.GetType().Name == "MessageBoxForm" ? DialogResult.No : DialogResult.Cancel;
        }

        // Answers a file dialog by typing the path into its file name box and pressing Open.
        public static Action<Form> ChooseFile(string path)
        {
            return form =>
            {
                List<Control> controls = Flatten(form).ToList();
                controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            };
        }

        public static IEnumerable<Control> Flatten(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Flatten(c)));
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, All).SetValue(target, value);
        }

        // Calls a handler or method of the form; an exception it throws comes out unwrapped.
        public static void Call(object target, string name, params object[] args)
        {
            try
            {
                target.GetType().GetMethod(name, All).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        // The main window as the program builds it, shown; tests begin behind the licence check of its Load event
        // unless they ask for it. Closing it neither prompts nor ends the test run.
        public static MainForm NewMainForm(bool checkLicence = false)
        {
            MainForm form = new MainForm();
            if (!checkLicence)
            {
                form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "CheckLicenseOnLoad");
            }
            form.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), form, "ExitApplication");
            form.Show();
            form.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), form, "ConfirmExitOnClose");
            return form;
        }

        // Closes the windows that a test left open beside the main window.
        public static void CloseOtherWindows()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToList())
            {
                form.Close();
            }
        }
    }
}
