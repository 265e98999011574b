/*
 * Runs the registration page. It shows this machine's serial number, encoded with
 * Constant.replacer, as a unique key, and its buttons switch between the get-info, get-key and
 * submit-key tabs. A submitted key is checked against the serial number. A match replaces the
 * stored registration, sets GlobalVariable.HasPermission and moves on to UsersInfo. When
 * permission is already held, Page_Loaded goes straight to UsersInfo.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using TorvaLio.Core;
using TorvaLio.utility;
using static TorvaLio.Core.GlobalExtensionMethod;

namespace TorvaLio
{
    /// <summary>
    /// Interaction logic for Registration.xaml
    /// </summary>
    public partial class Registration
    {
        private readonly GlobalDatabase _globalDatabase;

        public Registration()
        {
            _globalDatabase = new GlobalDatabase(Constant.ConnectionString);
            InitializeComponent();
            // This encoded form is also what gets saved with an accepted key and what is appended
            // to the purchase address.
            txtUniqueKey.Text = GetSerialNo().CustomEncode(Constant.replacer);
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            this.NavigateTo().Navigate(new Lessons());
        }

        private void BtnAlreadyHaveKey_Click(object sender, RoutedEventArgs e)
        {
            tbcRegistration.SelectedItem = tbItemSubmitKey;
            tbItemSubmitKey.IsSelected = true;
        }

        private void BtnGetKey_Click(object sender, RoutedEventArgs e)
        {
            tbcRegistration.SelectedItem = tbItemGetKey;
            tbItemGetKey.IsSelected = true;
        }

        private void BtnsubmitInfoBack_Click(object sender, RoutedEventArgs e)
        {
            tbcRegistration.SelectedItem = tbItemGetInfo;
            tbItemGetInfo.IsSelected = true;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any result other than AccessType.None counts as a valid key. The serial number
                // is read again here rather than taken from txtUniqueKey.
                if (txtKey.Text.VerifyMd5Hash(GetSerialNo(), Constant.replacer) != AccessType.None)
                {
                    // The old registration is removed first, so the one saved next replaces it.
                    _globalDatabase.DeleteRegistration();
                    _globalDatabase.SaveDataRegistration(GetSerialNo().CustomEncode(Constant.replacer), txtKey.Text);
                    GlobalVariable.HasPermission = true;
                    MessageBox.Show(Cons.REG_SUCCESS, Cons.REG_SUCCESS_TITLE, MessageBoxButton.OK,
                        MessageBoxImage.Asterisk);
                    GlobalVariable.IsLoad = false;

                    this.NavigateTo().Navigate(new UsersInfo());
                }
                else
                {
                    MessageBox.Show(Cons.REG_ERROR, Cons.REG_ERROR_TITLE, MessageBoxButton.OK, MessageBoxImage.Stop);
                }
            }
            catch (Exception ex)
            {
                // Any exception here is written to the log only, so the user sees no message.
                ex.Message.WriteLog("@@ Save registration with key --", ex.StackTrace + " \n " + ex.InnerException);
            }
        }

        private void BtnContinue_Click(object sender, RoutedEventArgs e)
        {
            this.NavigateTo().Navigate(new UsersInfo());
        }

        private void BtnPurchase_Click(object sender, RoutedEventArgs e)
        {
            // Opens the purchase page in the default browser, with the encoded key as the last
            // part of the address.
            Process.Start("https://www.shop.example/payment/Hindi/" + txtUniqueKey.Text);
        }

        private void BtnUPI_Click(object sender, RoutedEventArgs e)
        {
            this.NavigateTo().Navigate(new UPIPayment());
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The method keeps running after this navigation request, so the offer browser below
            // is still loaded or hidden.
            if (GlobalVariable.HasPermission)
            {
                this.NavigateTo().Navigate(new UsersInfo());
            }

            if (IsInternetAvailable())
            {
                OfferBrowser.Navigate("http://cdn.shop.example/TypingAds/index.mshtml");
            }
            else
            {
                OfferBrowser.Visibility = Visibility.Hidden;
            }
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.GoBack();
        }
    }
}
