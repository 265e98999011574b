/*
 * Lets the user pick an existing profile or create a new one, then makes it the active
 * GlobalDatabase.UserDetail, shows its name in the main window's status label and opens Lessons.
 * The combo box is bound to the static GlobalDatabase.UsersDetail list. With no profiles, only the
 * name text box is shown. visibleTextBox and visibleComboBox switch between the two modes, and
 * pressing Enter in either field acts like Save.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TorvaLio.Core;
using TorvaLio.utility;

namespace TorvaLio
{
    /// <summary>
    /// Interaction logic for UsersInfo.xaml
    /// </summary>
    public partial class UsersInfo
    {
        private readonly GlobalDatabase _globalDatabase;
        public UsersInfo()
        {
            _globalDatabase = new GlobalDatabase(Constant.ConnectionString);
            InitializeComponent();
            // Runs before the binding below, which reads the static UsersDetail list.
            _globalDatabase.GetUserInfoList();
            cbUserName.DisplayMemberPath = "Name";
            cbUserName.SelectedValuePath = "ID";
            cbUserName.ItemsSource = GlobalDatabase.UsersDetail;
            if (GlobalDatabase.UsersDetail.Count == 0)
            {
                visibleTextBox();
            }
            else
            {
                visibleComboBox();
            }
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            // A non-empty name box takes priority over the combo box, so typed text creates a new
            // user. Cancel empties it to prevent this.
            if (!string.IsNullOrEmpty(txtName.Text))
            {
                SaveUser();
                // Because of ?., a failed lookup leaves the status label showing only the prefix
                // instead of throwing.
                this.NavigateTo().Navigate(new Lessons());
                ((MainWindow)Application.Current.MainWindow).LblActiveUser.Content = Cons.SIN_STB_ACTIVEUSER + GlobalDatabase.UserDetail?.Name;
            }
            else
            {
                if (!string.IsNullOrEmpty(cbUserName.Text))
                {
                    // Reads the user record again by the combo box text and makes it the active
                    // user.
                    GlobalDatabase.UserDetail = _globalDatabase.GetUserInfo(cbUserName.Text);
                    this.NavigateTo().Navigate(new Lessons());
                    ((MainWindow)Application.Current.MainWindow).LblActiveUser.Content = Cons.SIN_STB_ACTIVEUSER + GlobalDatabase.UserDetail?.Name;
                }
                else
                {
                    // Reached when neither field has text. Focus returns to the combo box even if
                    // it is hidden.
                    MessageBox.Show(Cons.SIN_REG_MSG, Cons.MSG_TYPE_INFO, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    cbUserName.Focus();
                }
            }
        }

        private void LblNewUser_MouseDown(object sender, MouseButtonEventArgs e)
        {
            visibleTextBox();
        }

        private void SaveUser()
        {
            UserDetail userDetail = new UserDetail()
            {
                Name = txtName.Text
            };

            _globalDatabase.SaveUserDetail(userDetail);
            // The record is read back by name, so the active user is the stored copy rather than
            // the object just built.
            GlobalDatabase.UserDetail = _globalDatabase.GetUserInfo(userDetail.Name);
        }

        private void LblCancel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            txtName.Text = string.Empty;
            visibleComboBox();
        }

        private void KnowMore_Click(object sender, RoutedEventArgs e)
        {
            this.NavigateTo().Navigate(new Help());
        }

        private void TxtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Reuses the Save handler; it ignores sender and e.
                BtnSave_Click(sender, e);
            }
        }

        private void CbUserName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                BtnSave_Click(sender, e);
            }
        }

        private void visibleComboBox()
        {
            txtName.Visibility = Visibility.Hidden;
            cbUserName.Visibility = Visibility.Visible;
            cbUserName.Focus();
            lblNewUser.Visibility = Visibility.Visible;
            LblCancel.Visibility = Visibility.Hidden;
        }

        private void visibleTextBox()
        {
            txtName.Visibility = Visibility.Visible;
            txtName.Focus();
            cbUserName.Visibility = Visibility.Hidden;
            lblNewUser.Visibility = Visibility.Hidden;
            // With no profiles there is no list to go back to, so Cancel stays hidden.
            if (GlobalDatabase.UsersDetail.Count == 0)
            {
                LblCancel.Visibility = Visibility.Hidden;
            }
            else
            {
                LblCancel.Visibility = Visibility.Visible;
            }
        }
    }
}
