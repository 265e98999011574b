/*
 * Collects a buyer's name, mobile number and email beside an encoded unique key, checks them, and
 * stores them together as the UserInfo setting. Back returns to the Registration page. The
 * database wrapper is built in the constructor, so it is ready before any click.
 */
using System.Text.RegularExpressions;
using System.Windows;
using TorvaLio.Core;
using TorvaLio.utility;
using static TorvaLio.Core.GlobalExtensionMethod;

namespace TorvaLio
{
    /// <summary>
    /// Interaction logic for UPIPayment.xaml
    /// </summary>
    public partial class UPIPayment
    {
        private readonly GlobalDatabase _globalDatabase;

        public UPIPayment()
        {
            _globalDatabase = new GlobalDatabase(Constant.ConnectionString);
            InitializeComponent();
            // Must follow InitializeComponent, which creates txtUniqueKey. The text shown is the
            // GetSerialNo value passed through CustomEncode with Constant.replacer.
            txtUniqueKey.Text = GetSerialNo().CustomEncode(Constant.replacer);
        }

        /// <summary>
        /// Keeps "name|mobile|email|unique key", which Splash sends to the activation server at the
        /// next start; saving grants nothing by itself.
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            // Messages pile up one per line so the user sees every problem at once; the name check
            // assigns instead of appending because it runs first.
            string validation = string.Empty;
            if (string.IsNullOrWhiteSpace(txtName.Text))
                validation = Cons.REG_NAME_REQUIRED + "\n";
            if (string.IsNullOrWhiteSpace(txtMobileNo.Text))
                validation += Cons.REG_MOBILE_NO_REQUIRED + "\n";
            else if (!Regex.IsMatch(txtMobileNo.Text.Trim(), @"^\d{10}$"))
                validation += Cons.REG_MOBILE_FORMAT + "\n";
            // Needs one @ with a dot after it, and bars whitespace and '|', the separator used
            // when saving.
            if (!Regex.IsMatch(txtEmail.Text.Trim(), @"^[^@\s|]+@[^@\s|]+\.[^@\s|]+$"))
                validation += Cons.REG_EMAIL_FORMAT;

            // Any message means nothing is saved.
            if (!string.IsNullOrEmpty(validation))
            {
                MessageBox.Show(validation, Cons.MSG_TYPE_INFO, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Trimmed fields are joined with '|' in the fixed order name, mobile, email, key.
            // SaveSetting keeps one row per setting, so saving again replaces the earlier record.
            _globalDatabase.SaveSetting(AllSetting.UserInfo, string.Join("|", txtName.Text.Trim(), txtMobileNo.Text.Trim(), txtEmail.Text.Trim(), txtUniqueKey.Text));
            MessageBox.Show(Cons.REG_SAVE_MESSAGE + "\n" + Cons.UPI_AFTER_PAYMENT_STEP, Cons.MSG_TYPE_INFO, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void BtnBack_Click(object sender, RoutedEventArgs e)
        {
            this.NavigateTo().Navigate(new Registration());
        }
    }
}
