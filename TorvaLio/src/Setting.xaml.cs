/*
 * Stores the three practice-time choices and the English-UI flag as settings rows in
 * GlobalDatabase. Page_Loaded reads each stored string and selects the matching combo box value.
 * Save_Click writes them back and offers a restart, so that Splash's constructor copies the new
 * values into GlobalVariable.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TorvaLio.Core;
using TorvaLio.utility;

namespace TorvaLio
{
    /// <summary>
    /// Interaction logic for Setting.xaml
    /// </summary>
    public partial class Setting
    {
        private readonly GlobalDatabase _globalDatabase;

        public Setting()
        {
            _globalDatabase = new GlobalDatabase(Constant.ConnectionString);
            InitializeComponent();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // The combo box text is saved as a string and parsed back as an int on load, so it
            // must hold a number.
            _globalDatabase.SaveSetting(AllSetting.CharPractice, CbChar.Text);
            _globalDatabase.SaveSetting(AllSetting.EssayPractice, CbEssay.Text);
            _globalDatabase.SaveSetting(AllSetting.WordPractice, CbWords.Text);
            // A bool? converts to "True" or "False", or to "" when null. On load, "" becomes
            // unchecked.
            _globalDatabase.SaveSetting(AllSetting.OnEnglishUI, chkEngUI.IsChecked.ToString());
            if (MessageBox.Show(Cons.SETTING_SAVED_MSG, Cons.MSG_TYPE_INFO, MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                // Restart starts a new instance, and Shutdown then closes this WPF application.
                System.Windows.Forms.Application.Restart();
                Application.Current.Shutdown();
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            string charTime = _globalDatabase.GetSetting(AllSetting.CharPractice.ToString());
            string essayTime = _globalDatabase.GetSetting(AllSetting.EssayPractice.ToString());
            string wordTime = _globalDatabase.GetSetting(AllSetting.WordPractice.ToString());
            // A stored "5" selects the value 5, and an empty string selects 0. Non-numeric text
            // makes Convert.ToInt32 throw FormatException.
            CbChar.SelectedValue = (charTime != "" ? Convert.ToInt32(charTime) : 0);
            CbEssay.SelectedValue = (essayTime != "" ? Convert.ToInt32(essayTime) : 0);
            CbWords.SelectedValue = (wordTime != "" ? Convert.ToInt32(wordTime) : 0);
            string engUi = _globalDatabase.GetSetting(AllSetting.OnEnglishUI.ToString());
            chkEngUI.IsChecked = engUi != "" && Convert.ToBoolean(engUi);
        }

        private void BtnExit_Click(object sender, RoutedEventArgs e)
        {
            this.MoveToRequiredPage();
        }
    }
}
