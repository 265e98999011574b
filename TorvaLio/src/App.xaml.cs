using System;
using System.Data.SQLite;
using System.IO;
using System.Windows;
using TorvaLio.Core;
using TorvaLio.utility;

namespace TorvaLio
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// Schema and data of the database, copied beside the program.
        /// </summary>
        private const string DATABASE_SCRIPT = "241H_ini.sql";

        /// <summary>
        /// Makes the database at the first start, then checks the licence and loads the settings
        /// (Splash), loads the lessons and shows the main window with the users page.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (!File.Exists(new SQLiteConnectionStringBuilder(Constant.ConnectionString).DataSource))
            {
                new GlobalDatabase(Constant.ConnectionString);
                GlobalDatabase.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DATABASE_SCRIPT)));
            }

            Splash splash = new Splash();
            splash.Show();

            new GlobalDatabase(Constant.ConnectionString).ReadData();

            MainWindow mainWindow = new MainWindow();
            MainWindow = mainWindow;
            mainWindow.MainFrame.Navigate(new UsersInfo());
            mainWindow.Show();
            splash.Close();
        }
    }
}
