/*
 * Reads the first and last time of a log from the command line and opens the certificate dialog
 * with its start and end pickers set to that span. Once the modal dialog returns, it prints the
 * chosen start, end and period on OK, or a cancel line otherwise.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CyvaZo;

namespace CyvaZo.Example
{
    /// <summary>
    /// The caller's part: opens the dialog for the span a log holds and prints what comes back.
    /// Usage: CyvaZo.Example.exe "2026-12-01 08:00" "2026-12-13 18:00" (first and last time in the log).
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: CyvaZo.Example.exe \"first time in log\" \"last time in log\"");
                return 2;
            }
            // DateTime.Parse throws FormatException on an unreadable time, and nothing here
            // catches it.
            DateTime first = DateTime.Parse(args[0], CultureInfo.InvariantCulture);
            DateTime last = DateTime.Parse(args[1], CultureInfo.InvariantCulture);

            using (Historic_certificate dialog = new Historic_certificate())
            {
                // MinDate is set before Value, so the start picker cannot be moved earlier than
                // the log's first time.
                dialog.dateTimeStart.MinDate = first;
                dialog.dateTimeStart.Value = first;
                dialog.dateTimeEnd.Value = last;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Console.WriteLine("Start:  " + dialog.dateTimeStart.Value.ToString("dd/MM/yyyy HH:mm"));
                    Console.WriteLine("End:    " + dialog.dateTimeEnd.Value.ToString("dd/MM/yyyy HH:mm"));
                    Console.WriteLine("Period: " + dialog.cbPeriod.Text);
                }
                else
                {
                    Console.WriteLine("Cancelled: no certificate was asked for.");
                }
            }
            return 0;
        }
    }
}
