/*
 * Shows the results of the last typing session from the static TypingReport values and the active
 * user's name, and can print itself. Close returns to Lessons.
 */
using System;
using System.Windows;
using TorvaLio.Core;
using TorvaLio.utility;

namespace TorvaLio
{
    /// <summary>
    /// Interaction logic for UserTypingReport.xaml
    /// </summary>
    public partial class UserTypingReport
    {
        public UserTypingReport()
        {
            InitializeComponent();
            lblDate.Content = DateTime.Now.ToString("dd/MM/yyyy");
            // GlobalDatabase.UserDetail must already be set, which UsersInfo does. Otherwise
            // reading Name throws.
            lblUserName.Content = GlobalDatabase.UserDetail.Name;

            // Completed is converted and rounded to two places, so 83.456 becomes 83.46. The same
            // value drives both the bar and its text.
            RCompleted.Value = Math.Round(Convert.ToDouble(TypingReport.Completed), 2);
            RCompletedText.Text = Math.Round(Convert.ToDouble(TypingReport.Completed), 2).ToString();

            RpbAccuracy.Value = Math.Round(TypingReport.Accuracy, 2);
            RAccuracyText.Text = Math.Round(TypingReport.Accuracy, 2).ToString();

            // Speed is shown as it is, without rounding.
            RpbSpeed.Value = Convert.ToDouble(TypingReport.Speed);
            RSpeedText.Text = Convert.ToDouble(TypingReport.Speed).ToString();

            lblTime.Content = TypingReport.Time;
            lblWordType.Content = TypingReport.TotalWordTyped;
            lblBackSpace.Content = TypingReport.Backspace;
            lblTotalWords.Content = TypingReport.TotalWords;
        }

        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
            // The buttons are hidden so the printed copy of this page leaves them out, and they
            // are shown again afterwards.
            BtnPrint.Visibility = Visibility.Hidden;
            BtnClose.Visibility = Visibility.Hidden;
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            // PrintVisual is called without ShowDialog, so printing uses the dialog's default
            // settings.
            printDialog.PrintVisual(this, Cons.RPT_PRINT_DIALOG);
            BtnPrint.Visibility = Visibility.Visible;
            BtnClose.Visibility = Visibility.Visible;
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            this.NavigateTo().Navigate(new Lessons());
        }
    }
}
