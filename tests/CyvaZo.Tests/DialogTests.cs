/*
 * Runs the certificate dialog modally under xUnit and checks it through its named controls. The
 * checks cover the opening layout, the refused span, the Set button's moves of the start picker,
 * the results of Generate and Exit, and focus leaving the message line. Show prepares the pickers
 * as the example program does and runs each test's checks from the Shown event, so they act on a
 * live form. SetPeriod picks a period by its text and presses Set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

// The dialogs run modally on the test's thread, one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyvaZo.Tests
{
    /// <summary>
    /// Drives Historic_certificate as a caller does: shown modally, controls found by name,
    /// buttons pressed with PerformClick while it is open.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// These are twelve days and two hours apart. Show makes First the start picker's MinDate,
        /// so a period reaching back past it must be refused.
        /// </summary>
        private static readonly DateTime First = new DateTime(2026, 12, 1, 8, 0, 0);
        private static readonly DateTime End = new DateTime(2026, 12, 13, 10, 0, 0);

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too and takes the first match. A missing name fails with
            // an index error, and a wrong type fails with a cast error.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Opens the dialog for a log from first to last, as the calling program does,
        /// runs inside once it is up, and ends it with Abort if inside left it open.</summary>
        private static DialogResult Show(Historic_certificate dialog, DateTime first, DateTime last, Action<Historic_certificate> inside)
        {
            dialog.dateTimeStart.MinDate = first;
            dialog.dateTimeStart.Value = first;
            dialog.dateTimeEnd.Value = last;
            // An exception from inside, such as a failed Assert, is kept rather than left inside
            // the modal loop. The dialog still gets closed, and the failure is rethrown with the
            // original as inner exception once ShowDialog has returned.
            Exception failure = null;
            dialog.Shown += delegate
            {
                try { inside(dialog); }
                catch (Exception e) { failure = e; }
                if (dialog.Visible) dialog.DialogResult = DialogResult.Abort;
            };
            DialogResult result = dialog.ShowDialog();
            if (failure != null) throw new Exception("inside the dialog", failure);
            return result;
        }

        private static void SetPeriod(Historic_certificate dialog, string period)
        {
            // A text missing from the list gives IndexOf -1, which clears the selection, so Set is
            // then pressed with no period chosen.
            dialog.cbPeriod.SelectedIndex = dialog.cbPeriod.Items.IndexOf(period);
            Find<Button>(dialog, "bSetPeriod").PerformClick();
        }

        [Fact]
        public void Opens_with_title_icon_pickers_periods_and_buttons()
        {
            using (Historic_certificate dialog = new Historic_certificate())
            {
                Show(dialog, First, End, d =>
                {
                    Assert.Equal("Generate Certificate for period", d.Text);
                    Assert.Equal(16, d.Icon.Width);
                    Assert.Equal("dd/MM/yyyy HH:mm", d.dateTimeStart.CustomFormat);
                    Assert.Equal("dd/MM/yyyy HH:mm", d.dateTimeEnd.CustomFormat);
                    Assert.Equal(10, d.cbPeriod.Items.Count);
                    Assert.True(Find<Button>(d, "bGenerateCertificate").Visible && Find<Button>(d, "bExitCertificate").Visible);
                });
            }
        }

        [Fact]
        public void Span_check_accepts_start_before_end_and_refuses_equal_times()
        {
            using (Historic_certificate dialog = new Historic_certificate())
            {
                Show(dialog, First, End, d =>
                {
                    TextBox messages = Find<TextBox>(d, "tbMessages");
                    Button generate = Find<Button>(d, "bGenerateCertificate");

                    // With start one hour before End, the message line starts with "Start:" in
                    // black and Generate is enabled; equal times below are refused.
                    d.dateTimeStart.Value = End.AddHours(-1);
                    Assert.StartsWith("Start:", messages.Text);
                    Assert.Equal(Color.Black, messages.ForeColor);
                    Assert.True(generate.Enabled);

                    d.dateTimeStart.Value = End;
                    Assert.Equal("Start Date/Time must be before End date", messages.Text);
                    Assert.Equal(Color.Red, messages.ForeColor);
                    Assert.False(generate.Enabled);
                });
            }
        }

        [Fact]
        public void Set_moves_start_to_end_less_the_chosen_period()
        {
            using (Historic_certificate dialog = new Historic_certificate())
            {
                Show(dialog, First, End, d =>
                {
                    // 13 December 10:00 less 8 hours gives 13 December 02:00.
                    SetPeriod(d, "8 Hours");
                    Assert.Equal(new DateTime(2026, 12, 13, 2, 0, 0), d.dateTimeStart.Value);
                });
            }
        }

        [Fact]
        public void Set_takes_a_calendar_month_changes_nothing_unchosen_and_refuses_to_pass_the_log()
        {
            using (Historic_certificate dialog = new Historic_certificate())
            {
                Show(dialog, new DateTime(2026, 1, 1), new DateTime(2026, 3, 31, 12, 0, 0), d =>
                {
                    SetPeriod(d, "Last Month");
                    // From 31 March 12:00, a month back is expected at 28 February 12:00,
                    // February's last day in 2026. Going back 30 days would give 1 March instead.
                    Assert.Equal(new DateTime(2026, 2, 28, 12, 0, 0), d.dateTimeStart.Value);
                });
            }
            using (Historic_certificate dialog = new Historic_certificate())
            using (Timer closeBox = new Timer { Interval = 200 })
            {
                string boxCaption = null;
                // The error box is modal, so the PerformClick inside SetPeriod waits until it
                // closes. Meanwhile this timer records the caption of the first open form other
                // than the dialog and closes it.
                closeBox.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms)
                    {
                        if (box == dialog) continue;
                        closeBox.Stop();
                        boxCaption = box.Text;
                        box.Close();
                        return;
                    }
                };
                Show(dialog, First, End, d =>
                {
                    // With no period chosen, Set must leave start where it was.
                    Find<Button>(d, "bSetPeriod").PerformClick();
                    Assert.Equal(First, d.dateTimeStart.Value);

                    closeBox.Start();
                    // Two weeks before 13 December 10:00 is 29 November 10:00, which is before
                    // First. The error box is therefore expected, and start stays at First.
                    SetPeriod(d, "Last 2 Weeks");
                    Assert.Equal("Certificate Error", boxCaption);
                    Assert.Equal(First, d.dateTimeStart.Value);
                });
            }
        }

        [Fact]
        public void Generate_closes_with_OK_and_the_caller_reads_the_span()
        {
            using (Historic_certificate dialog = new Historic_certificate())
            {
                // Generate leaves the pickers as Show set them, and they stay readable after the
                // dialog has closed, as the example program reads them.
                DialogResult result = Show(dialog, First, End, d => Find<Button>(d, "bGenerateCertificate").PerformClick());
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(First, dialog.dateTimeStart.Value);
                Assert.Equal(End, dialog.dateTimeEnd.Value);
            }
        }

        [Fact]
        public void Exit_closes_with_Cancel()
        {
            using (Historic_certificate dialog = new Historic_certificate())
            {
                DialogResult result = Show(dialog, First, End, d => Find<Button>(d, "bExitCertificate").PerformClick());
                Assert.Equal(DialogResult.Cancel, result);
            }
        }

        [Fact]
        public void Focus_on_the_message_line_moves_to_Exit()
        {
            using (Historic_certificate dialog = new Historic_certificate())
            {
                Show(dialog, First, End, d =>
                {
                    Find<TextBox>(d, "tbMessages").Focus();
                    // Lets queued window messages run, so focus has left the message line before
                    // Focused is checked.
                    Application.DoEvents();
                    Assert.True(Find<Button>(d, "bExitCertificate").Focused);
                });
            }
        }
    }
}
