/*
 * Drives the lessons page. The constructor creates the database object and builds the UI. It then
 * locks lessons 4–9 and the story editor when the user lacks permission, fills every lesson
 * label's name from LessonList, reopens the remembered tab, sizes the window and its ten tabs, and
 * loads the essay list. Clicking a lesson label or the start button writes the chosen chapter,
 * time and lesson ID into GlobalVariable before navigating to Workbook, which reads them. The
 * story section adds, updates or deletes essays through GlobalDatabase and then calls
 * RefreshContent to reset the editor and reload the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using TorvaLio.Core;
using TorvaLio.UserControls;
using TorvaLio.utility;

namespace TorvaLio
{
    public partial class Lessons
    {
        /// <summary>
        /// Created in the constructor from Constant.ConnectionString and used for every story query
        /// and for the save, update and delete calls.
        /// </summary>
        private readonly GlobalDatabase _globalDatabase;
        /// <summary>
        /// Rebuilt by each LoadListbox call and set as the list's ItemsSource, so it always holds
        /// the currently shown essay items.
        /// </summary>
        private List<ListBoxItem> items = new List<ListBoxItem>();

        #region Constructor
        /// <summary>
        /// InitializeComponent must run before IsTrail, GetLessonInfo and the sizing code, because
        /// all of them touch controls declared in markup.
        /// </summary>
        public Lessons()
        {
            //Initialize Database Object
            this._globalDatabase = new GlobalDatabase(Constant.ConnectionString);

            // Initialization.
            InitializeComponent();

            //Disable Links if trail version
            this.IsTrail();

            //Get Lesson details from collection and bind it to each lesson
            this.GetLessonInfo();

            //Set current tab to show
            tbLesson.SelectedIndex = Constant.SelectedLesson;

            this.Height = ExtensionMethods.Height;
            this.Width = ExtensionMethods.Width;
            // Each of the ten tabs gets a tenth of the window width less one, so a width of 1280
            // gives tabs of 127 and a row of 1270.
            tiLesson1.Width = ExtensionMethods.Width / 10 - 1;
            tiLesson2.Width = ExtensionMethods.Width / 10 - 1;
            tiLesson3.Width = ExtensionMethods.Width / 10 - 1;
            tiLesson4.Width = ExtensionMethods.Width / 10 - 1;
            tiLesson5.Width = ExtensionMethods.Width / 10 - 1;
            tiLesson6.Width = ExtensionMethods.Width / 10 - 1;
            tiLesson7.Width = ExtensionMethods.Width / 10 - 1;
            tiLesson8.Width = ExtensionMethods.Width / 10 - 1;
            tiLesson9.Width = ExtensionMethods.Width / 10 - 1;
            tiLesson10.Width = ExtensionMethods.Width / 10 - 1;

            //Load List of stories in Essay
            LoadListbox();
        }
        #endregion
        
        #region Method To Get Lesson From GlobalDB And Bind To Controls
        /// <summary>
        /// Get Lesson from Collection
        /// Bind it to Controls
        /// </summary>
        private void GetLessonInfo()
        {
            // Lesson 1 has three chapters and lessons 2–9 have five each. Lesson 10 gets no labels
            // here; its entries are shown as the essay list that LoadListbox filters by Lesson ==
            // 10.
            this.Lesson1_Row1_C1.LName = this.GetLessonName(1, "1.1");
            this.Lesson1_Row2_C1.LName = this.GetLessonName(1, "1.2");
            this.Lesson1_Row3_C1.LName = this.GetLessonName(1, "1.3");

            this.Lesson2_Row1_C1.LName = this.GetLessonName(2, "2.1");
            this.Lesson2_Row2_C1.LName = this.GetLessonName(2, "2.2");
            this.Lesson2_Row3_C1.LName = this.GetLessonName(2, "2.3");
            this.Lesson2_Row4_C1.LName = this.GetLessonName(2, "2.4");
            this.Lesson2_Row5_C1.LName = this.GetLessonName(2, "2.5");

            this.Lesson3_Row1_C1.LName = this.GetLessonName(3, "3.1");
            this.Lesson3_Row2_C1.LName = this.GetLessonName(3, "3.2");
            this.Lesson3_Row3_C1.LName = this.GetLessonName(3, "3.3");
            this.Lesson3_Row4_C1.LName = this.GetLessonName(3, "3.4");
            this.Lesson3_Row5_C1.LName = this.GetLessonName(3, "3.5");

            this.Lesson4_Row1_C1.LName = this.GetLessonName(4, "4.1");
            this.Lesson4_Row2_C1.LName = this.GetLessonName(4, "4.2");
            this.Lesson4_Row3_C1.LName = this.GetLessonName(4, "4.3");
            this.Lesson4_Row4_C1.LName = this.GetLessonName(4, "4.4");
            this.Lesson4_Row5_C1.LName = this.GetLessonName(4, "4.5");

            this.Lesson5_Row1_C1.LName = this.GetLessonName(5, "5.1");
            this.Lesson5_Row2_C1.LName = this.GetLessonName(5, "5.2");
            this.Lesson5_Row3_C1.LName = this.GetLessonName(5, "5.3");
            this.Lesson5_Row4_C1.LName = this.GetLessonName(5, "5.4");
            this.Lesson5_Row5_C1.LName = this.GetLessonName(5, "5.5");

            this.Lesson6_Row1_C1.LName = this.GetLessonName(6, "6.1");
            this.Lesson6_Row2_C1.LName = this.GetLessonName(6, "6.2");
            this.Lesson6_Row3_C1.LName = this.GetLessonName(6, "6.3");
            this.Lesson6_Row4_C1.LName = this.GetLessonName(6, "6.4");
            this.Lesson6_Row5_C1.LName = this.GetLessonName(6, "6.5");

            this.Lesson7_Row1_C1.LName = this.GetLessonName(7, "7.1");
            this.Lesson7_Row2_C1.LName = this.GetLessonName(7, "7.2");
            this.Lesson7_Row3_C1.LName = this.GetLessonName(7, "7.3");
            this.Lesson7_Row4_C1.LName = this.GetLessonName(7, "7.4");
            this.Lesson7_Row5_C1.LName = this.GetLessonName(7, "7.5");

            this.Lesson8_Row1_C1.LName = this.GetLessonName(8, "8.1");
            this.Lesson8_Row2_C1.LName = this.GetLessonName(8, "8.2");
            this.Lesson8_Row3_C1.LName = this.GetLessonName(8, "8.3");
            this.Lesson8_Row4_C1.LName = this.GetLessonName(8, "8.4");
            this.Lesson8_Row5_C1.LName = this.GetLessonName(8, "8.5");

            this.Lesson9_Row1_C1.LName = this.GetLessonName(9, "9.1");
            this.Lesson9_Row2_C1.LName = this.GetLessonName(9, "9.2");
            this.Lesson9_Row3_C1.LName = this.GetLessonName(9, "9.3");
            this.Lesson9_Row4_C1.LName = this.GetLessonName(9, "9.4");
            this.Lesson9_Row5_C1.LName = this.GetLessonName(9, "9.5");
        }

        /// <summary>
        /// Retrieve Lesson name from collection based on chapter
        /// </summary>
        /// <param name="lesson">int-Lesson</param>
        /// <param name="value">String chapter</param>
        /// <returns>Lesson Name based on chapter</returns>
        private string GetLessonName(int lesson, string value)
        {
            // Every lesson/chapter pair asked for must exist in LessonList.Lessons: with no match
            // FirstOrDefault gives null and reading Name throws.
            return LessonList.Lessons.FirstOrDefault(o => o.Lesson == lesson && o.Chapter == value).Name;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Lesson Lable Click Event for opening workbook in practice mode
        /// </summary>
        /// <param name="sender">UserControl-LessonLabel</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Assign control name to selected chapter from tab and time allocated to this chapter
            GlobalVariable.SelectedCapter = ((UserControl)sender).Name;

            // The first space-separated word of the label's time text must be an integer, e.g. "20
            // Min" gives 20; any other text makes Convert.ToInt32 throw. The chapter stored is the
            // control's Name, while LoadWorkbook finds the lesson by the control's Uid.
            GlobalVariable.SelectedTime = Convert.ToInt32(((LessonLabel)sender).LTime.Split(' ').First().Trim());

            //Load Workbook for selected chapter
            this.LoadWorkbook(sender, false);
        }

        /// <summary>
        /// Button Click Event For Open required Workbook in Practice Mode
        /// </summary>
        /// <param name="sender">object-Button</param>
        /// <param name="e">RoutedEventArgs</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The two checks report separately, so with neither an essay nor a time chosen the
            // user sees two message boxes in turn and no workbook opens.
            if (cbTime.Text == "" || (listStories.SelectedItem == null))
            {
                if (listStories.SelectedItem == null)
                    MessageBox.Show(Cons.LSN_SELECT_ESSAY, Cons.MSG_TYPE_INFO, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                if (cbTime.Text == "")
                    MessageBox.Show(Cons.LSN_SELECT_TIME, Cons.MSG_TYPE_INFO, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // Passing true makes LoadWorkbook take the lesson from the selected essay and the time
            // from cbTime rather than from the label.
            this.LoadWorkbook(sender, true);
        }

        /// <summary>
        /// Load List Of Stories [Essay]
        /// </summary>
        private void LoadListbox()
        {
            // ItemsSource is cleared first because WPF does not allow Items.Clear while an
            // ItemsSource is bound.
            listStories.ItemsSource = null;
            listStories.Items.Clear();
            bool isPurchased = GlobalVariable.HasPermission;
            // Each item shows the first 50 characters of the story, then this filler, then the
            // word count. For example, a 200-word essay ends its text with "200". Content shorter
            // than 50 characters makes Substring throw.
            string isBuy = isPurchased ? "....." : "..." + Cons.LSN_ESSAY_PURCHASE_ToolTip + "..";
            items = _globalDatabase.GetStories(null).Where(o => o.Lesson == 10).Select(o => new ListBoxItem
            {
                Content = o.Content.Substring(0, 50) + isBuy + o.Content.Split(' ').Length,
                Uid = o.ID.ToString(),
                IsEnabled = isPurchased,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                VerticalContentAlignment = VerticalAlignment.Center
            }).ToList();
            // With "Uid" as the value path, SelectedValue yields the story ID as a string, which
            // LoadWorkbook and ListStories_MouseDoubleClick turn back into an int.
            listStories.SelectedValuePath = "Uid";
            // With permission every essay is enabled and keeps only the dotted filler. Without
            // permission all essays stay disabled except the first.
            if (isPurchased)
            {
                listStories.ItemsSource = items;
            }
            else
            {
                // Unlocks the first essay and strips the purchase tooltip text from it, so at
                // least one lesson-10 story must exist or items[0] throws.
                items[0].IsEnabled = true;
                items[0].Content = items[0].Content.ToString().Replace(Cons.LSN_ESSAY_PURCHASE_ToolTip, "");
                listStories.ItemsSource = items;
            }
        }

        /// <summary>
        /// Load Book For Selected Lesson
        /// </summary>
        /// <param name="sender">object-Control [TabItem, Button]</param>
        /// <param name="isButton">bool check if this is button click or lesson label click</param>
        private void LoadWorkbook(object sender, bool isButton)
        {
            // Both values are read up front, but only the button branch uses them.
            var selectedItem = listStories.SelectedValue;
            var time = cbTime.Text;

            // If neither lookup finds a story, lesson stays null and reading lesson.ID throws. The
            // label branch needs each label's Uid to equal a chapter such as "2.3". GlobalVariable
            // is updated before navigation is attempted.
            LessonsData lesson = null;
            if (isButton)
            {
                // GetStories with an ID returns the matching stories, and only the first is used.
                // The combo text must be numeric for Convert.ToInt32.
                lesson = _globalDatabase.GetStories(Convert.ToInt32(selectedItem)).FirstOrDefault();
                GlobalVariable.SelectedTime = Convert.ToInt32(time);
                // An essay is no chapter: Workbook's time-over marks none.
                GlobalVariable.SelectedCapter = string.Empty;
            }
            else
                lesson = LessonList.Lessons.FirstOrDefault(o => o.Chapter == ((UserControl)sender).Uid);

            // Assign selected lesson id
            GlobalVariable.SelectedLesson = lesson.ID;

            //Load WorkBook
            this.NavigateTo()?.Navigate(new Workbook());
        }

        /// <summary>
        /// The left and right arrow keys move between lesson tabs, the same as the two arrow
        /// buttons.
        /// </summary>
        private void TbLesson_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left)
                this.GoLeft();
            if (e.Key == Key.Right)
                this.GoRight();
        }

        private void LeftButton_Click(object sender, RoutedEventArgs e)
        {
            this.GoLeft();
        }

        private void RightButton_Click(object sender, RoutedEventArgs e)
        {
            this.GoRight();
        }

        private void GoRight()
        {
            // Steps the tab index by one. Stepping left from the first tab sets -1, which clears
            // the selection and which TbLesson_SelectionChanged refuses to store.
            ++tbLesson.SelectedIndex;
        }

        private void GoLeft()
        {
            --tbLesson.SelectedIndex;
        }

        private void TbLesson_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignoring -1 keeps Constant.SelectedLesson at the last real tab, which the
            // constructor restores on the next visit.
            if ((sender as TabControl).SelectedIndex != -1)
                Constant.SelectedLesson = (sender as TabControl).SelectedIndex;
        }

        #endregion

        #region More Story Methods

        /// <summary>
        /// Disable links if trail version or show page
        /// </summary>
        private void IsTrail()
        {
            // Runs from the constructor before labels are filled, so a user without permission
            // sees lessons 4–9 locked from the start.
            if (!GlobalVariable.HasPermission)
                this.DisableTab();
        }

        /// <summary>
        /// Disable link for trail version
        /// </summary>
        private void DisableTab()
        {
            // Lessons 1–3 stay usable. The story panel and groups 4–9 are disabled, and
            // Canvas4–Canvas9 are made visible over those groups.
            this.stNewStoryPanel.IsEnabled = false;
            this.GbLesson4.IsEnabled = false;
            this.GbLesson5.IsEnabled = false;
            this.GbLesson6.IsEnabled = false;
            this.GbLesson7.IsEnabled = false;
            this.GbLesson8.IsEnabled = false;
            this.GbLesson9.IsEnabled = false;

            this.Canvas4.Visibility = Visibility.Visible;
            this.Canvas5.Visibility = Visibility.Visible;
            this.Canvas6.Visibility = Visibility.Visible;
            this.Canvas7.Visibility = Visibility.Visible;
            this.Canvas8.Visibility = Visibility.Visible;
            this.Canvas9.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Call to Save Method for New Story
        /// </summary>
        /// <param name="sender">object-Add Me Button</param>
        /// <param name="e">RoutedEventArgs</param>
        private void BtnAddMore_Click(object sender, RoutedEventArgs e)
        {
            // Failure messages are appended, so every failed check appears together in one
            // validation box.
            string validation = string.Empty;

            if (string.IsNullOrEmpty(txtStoryContent.Text()))
                validation = Cons.LSN_ESSAY_CONTENT_VALIDATION;

            if (String.IsNullOrEmpty(txtStoryName.Text))
                validation += Cons.LSN_ESSAY_NAME_VALIDATION;

            // Words are counted by splitting on single spaces, so 149 spaces give 150 pieces and
            // pass. Empty text gives one piece and fails both this check and the content check.
            if (txtStoryContent.Text().Split(' ').Length < 150)
                validation += Cons.LSN_ESSAY_LENGTH_VALIDATION;

            if (String.IsNullOrEmpty(validation))
            {
                FlowDocument document = new FlowDocument();
                // Rewrites the editor with curly quotes and apostrophes turned into straight
                // double quotes and a leading space, so the text saved below is this rewritten
                // form.
                document.Blocks.Add(new Paragraph(new Run($" {txtStoryContent.Text().Replace("“", "\"").Replace("”", "\"").Replace("'", "\"")}")));
                txtStoryContent.Document = document;

                // An empty Uid means add mode. ListStories_MouseDoubleClick stores the edited
                // story's ID in Uid to switch to update mode.
                if (String.IsNullOrEmpty(txtStoryContent.Uid))
                {
                    //Save
                    var msg = this._globalDatabase.SaveLessonData(txtStoryName.Text, txtStoryContent.Text());
                    // The database methods return an empty string on success; any other string is
                    // shown as the error.
                    if (String.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(Cons.LSN_ESSAY_SAVE_MSG, Cons.MSG_TYPE_INFO, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        this.RefreshContent();
                    }
                    else
                        MessageBox.Show(msg, Cons.MSG_TYPE_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    //Update
                    var msg = this._globalDatabase.UpdateLessonData(txtStoryName.Text, txtStoryContent.Text(), Convert.ToInt32(txtStoryContent.Uid));
                    if (String.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(Cons.LSN_ESSAY_UPDATE_MSG, Cons.MSG_TYPE_INFO, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        this.RefreshContent();
                    }
                    else
                        MessageBox.Show(msg, Cons.MSG_TYPE_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                MessageBox.Show(validation, "Validation Error", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
        }

        /// <summary>
        /// Call to Delete Story
        /// </summary>
        /// <param name="sender">object-Delete Button</param>
        /// <param name="e">RoutedEventArgs</param>
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Uses the ID held in Uid. The delete button is only made visible after a double-click
            // has set it.
            var confirm = MessageBox.Show(Cons.LSN_ESSAY_DELETE_CONFIRMATION, Cons.MSG_TYPE_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (confirm == MessageBoxResult.Yes)
            {
                this._globalDatabase.DeleteLessonStory(Convert.ToInt32(txtStoryContent.Uid));
                MessageBox.Show(Cons.LSN_ESSAY_DELETE_MSG, Cons.MSG_TYPE_INFO, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                this.RefreshContent();
            }
        }

        /// <summary>
        /// Text Content Length Calculation
        /// </summary>
        /// <param name="sender">object-RichText Control</param>
        /// <param name="e">TextChangedEventArgs</param>
        private void TxtStoryContent_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The count appears only once the text contains a space and uses the same single-space
            // split as the 150-word check.
            if (txtStoryContent.Text().Contains(' '))
                lblContentLength.Content = txtStoryContent.Text().Split(' ').Length;
        }

        /// <summary>
        /// Event to bind selected story to Richtext [For Edit]
        /// </summary>
        /// <param name="sender">object-ListView</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void ListStories_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Editing is allowed only while the add-stories box is checked; an unchecked or null
            // state falls through to the prompt below.
            if (ChkAddNewStories.IsChecked.HasValue)
            {
                if (ChkAddNewStories.IsChecked.Value)
                {
                    // Entries at indices 0–39 are refused with LSN_ESSAY_EXIST_MSG, so only later
                    // entries can be loaded for editing.
                    if (((ListBox)e.Source).SelectedIndex > 39)
                    {
                        FlowDocument document = new FlowDocument();
                        var selectedItem = ((ListBox)e.Source).SelectedValue;
                        var story = _globalDatabase.GetStories(Convert.ToInt32(selectedItem)).FirstOrDefault();
                        document.Blocks.Add(new Paragraph(new Run(story.Content)));
                        this.txtStoryContent.Document = document;
                        this.txtStoryName.Text = story.Name;
                        this.BtnAddMore.Content = Cons.LSN_ESSAY_UPDATE_BTN;
                        // Storing the ID makes BtnAddMore update instead of insert and tells
                        // BtnDelete which story to remove.
                        this.txtStoryContent.Uid = Convert.ToString(story.ID);
                        this.BtnDelete.Visibility = Visibility.Visible;
                    }
                    else
                        MessageBox.Show(Cons.LSN_ESSAY_EXIST_MSG, Cons.MSG_TYPE_INFO, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
            }
            MessageBox.Show(Cons.LSN_ESSAY_SELECT_CHECKBOX, Cons.MSG_TYPE_INFO, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// To Refresh Content after add, delele and update in More Story Section
        /// </summary>
        private void RefreshContent()
        {
            // Returns the editor to add mode (empty text, name, count and Uid, hidden delete
            // button) and reloads the list so changes show at once.
            this.txtStoryContent.Document.Blocks.Clear();
            this.txtStoryName.Text = "";
            this.lblContentLength.Content = "";
            this.txtStoryContent.Uid = "";
            this.BtnDelete.Visibility = Visibility.Hidden;
            this.BtnAddMore.Content = Cons.LSN_ADD_BTN;
            this.LoadListbox();
        }

        /// <summary>
        /// Enable and disable controls on Add new Stories
        /// </summary>
        /// <param name="sender">object-Add Story Checkbox</param>
        /// <param name="e">RoutedEventArgs</param>
        private void ChkAddNewStories_Click(object sender, RoutedEventArgs e)
        {
            // Each control's current enabled state is flipped rather than read from IsChecked, so
            // every checkbox click switches the editor between usable and locked. The editor is
            // also cleared back to add mode.
            this.txtStoryContent.IsEnabled = !this.txtStoryContent.IsEnabled;
            this.txtStoryName.IsEnabled = !this.txtStoryName.IsEnabled;
            this.BtnAddMore.IsEnabled = !this.BtnAddMore.IsEnabled;
            this.BtnDelete.IsEnabled = !this.BtnDelete.IsEnabled;
            this.txtStoryContent.Document.Blocks.Clear();
            this.txtStoryName.Text = "";
            this.lblContentLength.Content = "";
            this.txtStoryContent.Uid = "";
            this.BtnAddMore.Content = Cons.LSN_ADD_BTN;
            this.BtnDelete.Visibility = Visibility.Hidden;
        }

        #endregion

        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the Help page through the same NavigateTo call that LoadWorkbook uses.
            this.NavigateTo().Navigate(new Help());
        }

        /// <summary>
        /// Load Page
        /// </summary>
        /// <param name="sender">object-Page</param>
        /// <param name="e">RoutedEventArgs</param>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Completed holds label control names, the same names Label_MouseDown stores as the
            // chapter, separated by commas. Each name must match a LessonLabel reachable from
            // tbLesson, or the null result throws when its icon is set.
            if (!string.IsNullOrEmpty(GlobalDatabase.UserDetail.Completed))
            {
                // Splitting a value with no comma would also yield one name, so both branches mark
                // labels the same way: a filled icon and dark green text.
                if (GlobalDatabase.UserDetail.Completed.Contains(","))
                {
                    foreach (string comp in GlobalDatabase.UserDetail.Completed.Split(','))
                    {
                        LessonLabel item = (LessonLabel)this.tbLesson.FindName(comp);
                        item.LIcon = "◉";
                        item.CustomForeground = Brushes.DarkGreen;
                    }
                }
                else
                {
                    LessonLabel item = (LessonLabel)this.tbLesson.FindName(GlobalDatabase.UserDetail.Completed);
                    item.LIcon = "◉";
                    item.CustomForeground = Brushes.DarkGreen;
                }
            }
        }

    }
}
