/*
 * Runs a System.Diagnostics.Stopwatch on a BackgroundWorker and shows elapsed minutes, seconds and
 * milliseconds in three labels. Start launches the worker unless it is busy. The worker loop
 * reports progress about every 10 ms, passing the Stopwatch as user state, and ProgressChanged
 * reads the elapsed time from it. Stop requests cancellation, the loop exits at its next check,
 * and RunWorkerCompleted restores the buttons. A separate handler builds an About box from
 * assembly attributes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace StopWatch
{
    /// <summary>
    /// Interaction logic for frmMain.xaml
    /// </summary>
    public partial class frmMain : Window
    {
        public System.ComponentModel.BackgroundWorker bgw;

        public frmMain()
        {
            InitializeComponent();

            bgw = new System.ComponentModel.BackgroundWorker();

            // DoWork calls ReportProgress and btnStop calls CancelAsync, and both throw unless
            // these flags are enabled.
            bgw.WorkerReportsProgress = true;
            bgw.WorkerSupportsCancellation = true;
            bgw.DoWork +=bgw_DoWork;
            bgw.RunWorkerCompleted +=bgw_RunWorkerCompleted;
            bgw.ProgressChanged +=bgw_ProgressChanged;
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Stop starts disabled because no worker runs until Start is clicked.
            btnStop.IsEnabled = false;
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            // IsBusy prevents a second run, since RunWorkerAsync throws while the worker is still
            // busy.
            if (!bgw.IsBusy)
            {
                btnStart.IsEnabled = false;
                btnStop.IsEnabled = true;
                bgw.RunWorkerAsync();
            }
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            if (bgw.WorkerSupportsCancellation)
                bgw.CancelAsync();
        }

        private void bgw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            // A new Stopwatch is created for each run, so every Start counts from zero.
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();

            stopwatch.Start();
            // IsRunning stays true inside the loop, so only a cancellation request ends it,
            // checked roughly every 10 ms.
            while (stopwatch.IsRunning)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                System.Threading.Thread.Sleep(10);
                // The percentage argument is only the seconds component (0 to 59); the display
                // reads the Stopwatch passed as user state instead.
                worker.ReportProgress(stopwatch.Elapsed.Seconds, stopwatch);
            }

            stopwatch.Stop();
        }

        private void bgw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                System.Diagnostics.Stopwatch stopwatch = e.UserState as System.Diagnostics.Stopwatch;
                // Minutes come from truncated TotalMinutes and are not wrapped at 60. For example,
                // 125.3 s elapsed shows 2, 5 and 300.
                txtMinute.Content = ((int)stopwatch.Elapsed.TotalMinutes).ToString();
                txtSecond.Content = stopwatch.Elapsed.Seconds.ToString();
                txtMiliSecond.Content = stopwatch.Elapsed.Milliseconds.ToString();
            }
            catch
            { }
        }

        private void bgw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            btnStop.IsEnabled = false;
            btnStart.IsEnabled = true;
        }

        private void showAbout(object sender, RoutedEventArgs e)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            // Each lookup takes element [0], so the assembly must carry all four attributes or
            // this throws.
            var title = (System.Reflection.AssemblyTitleAttribute)assembly.GetCustomAttributes(
                                                                    typeof(System.Reflection.AssemblyTitleAttribute), false)[0];
            var copyright = (System.Reflection.AssemblyCopyrightAttribute)assembly.GetCustomAttributes(
                                                                    typeof(System.Reflection.AssemblyCopyrightAttribute), false)[0];
            var company = (System.Reflection.AssemblyCompanyAttribute)assembly.GetCustomAttributes(
                                                                    typeof(System.Reflection.AssemblyCompanyAttribute), false)[0];
            var description = (System.Reflection.AssemblyDescriptionAttribute)assembly.GetCustomAttributes(
                                                                    typeof(System.Reflection.AssemblyDescriptionAttribute), false)[0];

            string msg = string.Format("Title: \t{0}" + Environment.NewLine + Environment.NewLine +
                               "Description: \t{1}" + Environment.NewLine + Environment.NewLine +
                               "Company: \t{2}" + Environment.NewLine + Environment.NewLine +
                               "Copyright: \t{3}",
                               title.Title,
                               description.Description,
                               company.Company,
                               copyright.Copyright);

            MessageBox.Show(msg, "About StopWatch", MessageBoxButton.OK);
        }
    }
}
