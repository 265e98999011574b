using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using TorvaLio.UserControls;
using TorvaLio.Core;

namespace TorvaLio.utility
{
    public static class ExtensionMethods
    {
        #region ExtensionMethods
        /// <summary>
        /// Sets the width of window
        /// </summary>
        public static double Width { get; set; }
        /// <summary>
        /// Sets the height of window
        /// </summary>
        public static double Height { get; set; }


        #endregion

        /// <summary>
        /// Extension  method checks if user details not present then redirect to user info 
        /// page or else redirect to lesson page
        /// </summary>
        public static void MoveToRequiredPage(this object item)
        {
            // No stored profile means the user has not been set up yet, so the setup page comes
            // before the lessons.
            if (GlobalDatabase.UserDetail == null)
            {
                // The item must be a DependencyObject placed inside a Frame; any other object
                // fails the cast.
                NavigateTo((DependencyObject)item).Navigate(new UsersInfo());
            }
            else
            {
                NavigateTo((DependencyObject)item).Navigate(new Lessons());
            }
        }

        /// <summary>
        /// Objective of method is to clear navigation service stack , We must clear the back entry in the navigation.
        /// Walks up the parents of current object until the nearest frame is found
        /// </summary>
        public static Frame NavigateTo(this DependencyObject currentThis)
        {
            new MainWindow().ClearFrame();
            Frame parentFrame = null;
            // The search starts at the parent, so a Frame passed in itself is never returned.
            DependencyObject depenObject = VisualTreeHelper.GetParent(currentThis);
            while (depenObject != null && parentFrame == null)
            {
                parentFrame = depenObject as Frame;
                depenObject = VisualTreeHelper.GetParent(depenObject);
            }
            if (parentFrame != null)
            {
                while (parentFrame.NavigationService.RemoveBackEntry() != null) ;
                return parentFrame;
            }
            // Null when no ancestor is a Frame.
            return null;
        }

        /// <summary>
        /// Resets the background colour of the keys inside the complete keyboard.
        /// </summary>
        /// <param name="ucCompleteKeyboard">Complete Keyboard User Control</param>
        public static void ChangeBackColor(CompleteKeyboard ucCompleteKeyboard)
        {
            ucCompleteKeyboard.gridKeyboard.Children.OfType<UserControl>().ToList().ForEach(item =>
            {
                item.Background = GlobalConstant.EllipseColorBrush;
            });
        }
    }
}
