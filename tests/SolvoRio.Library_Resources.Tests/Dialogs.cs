using System;
using System.Collections;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolvoRio.Library_Resources.Tests
{
    /// <summary>
    /// Answers the message boxes that an action shows, as a person would.
    /// </summary>
    internal static class Dialogs
    {
        /// <returns>the caption of the last box answered, or null when none was shown</returns>
        public static string Answer(DialogResult answer, Action action)
        {
            string caption = null;
            // A WinForms Timer ticks through the message loop, which a modal box keeps running.
            // The check fires every 100 ms while action waits.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // A copy is enumerated because setting DialogResult closes the form, which
                    // changes Application.OpenForms.
                    foreach (Form form in new ArrayList(Application.OpenForms))
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            caption = form.Text;
                            form.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return caption;
        }
    }
}
