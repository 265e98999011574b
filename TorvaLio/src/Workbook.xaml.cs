/*
 * Runs a typing-practice page in two modes: chapter lessons, where each key press is checked
 * against the next expected key, and timed passages (lessons with an empty Chapter), which count
 * down a chosen number of minutes and end with a typing report. LoadLession reads the lesson for
 * GlobalVariable.SelectedLesson, resets counters and the report, and sets NextChar to "Space"; the
 * clock starts when Space is pressed while the typed text is blank. After each text change,
 * RtbUserContent_TextChanged looks up the next expected key in Constant.NextCharValue, and
 * KeyboardHighLight colours that key and its fingers on the on-screen keyboard. Dt_Tick updates
 * remaining time and speed, pauses the clock when input is idle and ends the session when time
 * runs out, while LessonCompleted decides when a lesson is done and where to go next. Keyboard
 * visibility and backspace choices are read from and saved to GlobalDatabase settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Threading.Tasks;
using TorvaLio.utility;
using System.Media;
using System.Windows.Media;
using System.Windows.Input;
using TorvaLio.Core;
using TorvaLio.UserControls;

namespace TorvaLio
{
    /// <summary>
    /// Interaction logic for Workbook.xaml
    /// </summary>
    public partial class Workbook : Page
    {
        /// <summary>
        /// Name of the next expected key, or two names joined as "modifier|key" when a modifier is
        /// needed; GetKeyValue looks it up from Constant.NextCharValue, and it is empty when the
        /// upcoming text has no entry there.
        /// </summary>
        public string NextChar { get; set; }
        public string NextCharValue { get; private set; }
        /// <summary>
        /// Lesson being practised; an empty Chapter marks a timed passage, anything else a chapter
        /// lesson. LoadLession replaces it with the database copy for
        /// GlobalVariable.SelectedLesson.
        /// </summary>
        internal LessonsData selectedLesson;
        /// <summary>
        /// Refresh timer whose Tick runs Dt_Tick; LoadLession attaches the handler and sets its
        /// interval.
        /// </summary>
        private readonly DispatcherTimer dt = new DispatcherTimer();
        /// <summary>
        /// Measures typing time for the countdown and the words-per-minute figure; it stops on
        /// pause, on idle, at time over and on leaving.
        /// </summary>
        private readonly Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Time since the last text change; RtbUserContent_TextChanged restarts it, and Dt_Tick
        /// stops the clock when its seconds part reaches 10.
        /// </summary>
        private readonly Stopwatch notTyping = new Stopwatch();
        /// <summary>
        /// Raw setting strings read in Page_Loaded; they hold bool text saved by KeyBoardOnOff and
        /// ChkOffBackspace_Click, or are empty when never saved.
        /// </summary>
        private string keyBoard = "false";
        private string backSpace = "false";
        private GlobalDatabase _globalDatabase;
        /// <summary>
        /// Set when the current input layout is named Hindi; while false, RtbUserContent_KeyDown
        /// inserts mapped text itself instead of letting the box take the key.
        /// </summary>
        private bool isKeyBoardInstalled = false;
        /// <summary>
        /// Minutes chosen for a timed passage; selectedTimeInSec holds the same time in seconds for
        /// the countdown.
        /// </summary>
        private int selectedTime;
        /// <summary>
        /// Wrong presses since the last LoadLession, shown by Dt_Tick.
        /// </summary>
        private int wrongCount = 0;

        private int selectedTimeInSec;
         
        /// <summary>
        /// Workbook Constructor
        /// </summary>
        public Workbook()
        {
            InitializeComponent();
            // Settings and lesson text come from this database object for the whole life of the
            // page.
            _globalDatabase = new GlobalDatabase(Constant.ConnectionString);
        }

        /// <summary>
        /// Following is the flow of this page load event.
        /// 1) Load the Lesson from DB.
        /// 2) Initialize the keyboard on or off functionality.
        /// 3) Keep the prevoius Music On or off state. 
        ///
        /// If Exception occurs writes the log, if Chapter is empty
        /// set the corresponsding value.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Setting strings may be empty when never saved, so each is checked for that
                // before Convert.ToBoolean.
                keyBoard = _globalDatabase.GetSetting(AllSetting.KeyBoard.ToString());
                backSpace = _globalDatabase.GetSetting(AllSetting.Backspace.ToString());
                GlobalVariable.WordTime = _globalDatabase.GetSetting(AllSetting.WordPractice.ToString());
                // An unsaved backspace setting leaves the box checked, and a checked box lets
                // backspace through in timed passages.
                ChkOffBackspace.IsChecked = string.IsNullOrEmpty(backSpace) || Convert.ToBoolean(backSpace);

                CommonMethod.PageLoadMusicSetting(MusicOnOff, Constant.ConnectionString);
                if (!string.IsNullOrEmpty(keyBoard))
                {
                    // Hiding the keyboard gives the text boxes more room; KeyBoardOnOff, run
                    // inside LoadLession, sets both heights again afterwards.
                    ChkOffKeyboard.IsChecked = Convert.ToBoolean(keyBoard);
                    if (ChkOffKeyboard.IsChecked.Value)
                    {
                        ucCompleteKeyboard.keyboardAndHandGrid.Visibility = Visibility.Hidden;
                        rtbUserContent.Height = 250;
                        rtbLessonContent.Height = 230;
                    }
                }
                else
                {
                    ChkOffKeyboard.IsChecked = false;
                }
                // LoadLession saves the box's state, so it runs once the saved setting is shown.
                LoadLession();
                // Timed passages never show the keyboard or allow stepping between lessons: the
                // box is disabled, the grid hidden whatever the setting, and these heights are
                // applied after KeyBoardOnOff so they stay.
                if (string.IsNullOrEmpty(selectedLesson.Chapter))
                {
                    ChkOffKeyboard.IsEnabled = false;
                    ucCompleteKeyboard.keyboardAndHandGrid.Visibility = Visibility.Hidden;
                    rtbUserContent.Height = 250;
                    rtbLessonContent.Height = 230;
                    BtnNext.IsEnabled = false;
                    BtnPrevious.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged with the inner exception text when there is
                // one, and the page stays as far as it got.
                GlobalExtensionMethod.WriteLog("##" + ex.Message, "# Page load #",
                    ex.InnerException != null ? ex.InnerException.ToString() : string.Empty);
            }
        }

        /// <summary>
        /// Timer on each tick it will get the elapsed time,
        /// subtract with selected time and display it to user.
        /// And when the difference is 0, LessonOver message will be displayed.
        /// </summary>
        private void Dt_Tick(object sender, EventArgs e)
        {
            // Elapsed.Seconds is the seconds part of the idle time. Under 10 the clock runs;
            // otherwise both stopwatches stop until RtbUserContent_TextChanged restarts notTyping
            // and a later tick starts sw again.
            if (notTyping.Elapsed.Seconds < 10)
            {
                if (sw.IsRunning)
                {
                    var tp = sw.Elapsed;
                    // Remaining time is the chosen seconds minus elapsed: 120 s chosen and 45.3 s
                    // typed leaves 74.7 s, shown as "1 : 14".
                    var result = TimeSpan.FromSeconds(selectedTimeInSec - tp.TotalSeconds);
                    // Elapsed minutes as a decimal built through text: 1 min 30 s gives 30/60*100
                    // = 50, the string "1.50" and 1.5. The {1:00} format keeps two digits, so 6 s
                    // gives "0.10".
                    var elpasedTime = Convert.ToDouble(string.Format("{0}.{1:00}", tp.Minutes, Convert.ToInt32((Convert.ToDouble(tp.Seconds) / 60 * 100))));
                    txtTime.Text = string.Format("{0} : {1}", result.Minutes, result.Seconds);
                    // Five characters count as one word: 150 characters over 1.5 minutes gives
                    // 30/1.5 = 20. Before any time has passed the speed shows 0.
                    lblWordSpeed.Text = elpasedTime > 0 ? ((int)((rtbUserContent.Text.Length / 5) / (elpasedTime))).ToString() : "0";
                    lblWrongSpeed.Content = wrongCount;
                    // Both parts of the remaining span read zero while less than one second is
                    // left before or after zero, since TimeSpan parts drop the fraction.
                    if ((result.Minutes == 0 && result.Seconds == 0))
                    {
                        sw.Stop();
                        dt.Stop();
                        notTyping.Stop();
                        innerLabel.Visibility = Visibility.Visible;
                        innerLabel.Content = Cons.WB_TIME_OVER;
                        rtbUserContent.IsEnabled = false;

                        // The chosen chapter joins the user's comma-separated completed list, with
                        // empty entries and repeats dropped. With a comma, "1,2" plus chapter "3"
                        // gives "1,2,3"; without one, "2" becomes "2,3", then "3" is added again
                        // and Distinct leaves "2,3".
                        var allCapter = GlobalDatabase.UserDetail.Completed;
                        if(!string.IsNullOrEmpty(GlobalVariable.SelectedCapter))
                        {
                            var lstVal = allCapter.Contains(",") ? allCapter.Split(',').ToList() : (allCapter + ',' + GlobalVariable.SelectedCapter).Split(',').ToList();
                            lstVal.Add(GlobalVariable.SelectedCapter);
                            _globalDatabase.UpdateUserDetail(String.Join(",",lstVal.Where(o=> o.Any()).Distinct()));
                        }

                        // For a timed passage this ends the session with its report; for a chapter
                        // lesson LessonCompleted only checks the lengths.
                        LessonCompleted(true);
                        return;
                    }
                }
                else
                {
                    // Reached when input is not idle but the clock is stopped, for example after
                    // typing resumes from an idle stop; the stopwatches carry on from their
                    // readings.
                    sw.Start();
                    notTyping.Start();
                }
            }
            else
            {
                sw.Stop();
                notTyping.Stop();
            }
        }

        private void RtbUserContent_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any change, whether typed or appended by RtbUserContent_KeyDown, counts as activity
            // for the idle check in Dt_Tick.
            notTyping.Restart();
            if (!ChkOffKeyboard.IsChecked.Value)
            {
                // The key highlighted for the previous expected character goes back to its normal
                // colour before the new one is chosen.
                GlobalExtensionMethod.ResetButtonColor(NextChar, ucCompleteKeyboard.gridKeyboard, GlobalConstant.EllipseColorBrush);
            }
            var typedLength = rtbUserContent.Text.Length;            


            // Nothing is looked up for an empty box, for example right after LoadLession clears
            // it, so NextChar keeps its value.
            if (typedLength <= 0)
            {
                return;
            }
            var MaxCharCheck = string.Empty;
            var lastIndexValue = string.Empty;
            // When one or no characters remain after the typed text, a two-character lookahead
            // would run past the end, so only the last character is used. Completion is checked
            // first, so a finished lesson leaves here, and so does text typed past the end.
            if ((selectedLesson.Content.Length - 1) <= typedLength)
            {
                if (LessonCompleted() || typedLength >= selectedLesson.Content.Length)
                {
                    return;
                }
                lastIndexValue = selectedLesson.Content.Substring(typedLength, 1);
            }
            else
            {
                // Two characters are tried first so that a pair with its own entry in
                // Constant.NextCharValue wins over its first character: for content "abc" with one
                // character typed, "bc" is checked, and without an entry "b" is used.
                MaxCharCheck = selectedLesson.Content.Substring(typedLength, 2);
            }

            if (!string.IsNullOrEmpty(MaxCharCheck) && Constant.NextCharValue.Any(o => o.Value == MaxCharCheck))
            {
                GetKeyValue(MaxCharCheck);
            }
            else
            {
                GetKeyValue(string.IsNullOrEmpty(MaxCharCheck) ? lastIndexValue : MaxCharCheck.FirstOrDefault().ToString());
            }


            // Highlighting runs even when no entry was found and NextChar is empty; then only the
            // colours are reset.
            KeyboardHighLight();
        }

        /// <summary>
        /// Resets both hands, colours the expected key GreenYellow and lights the fingers for it;
        /// for a "modifier|key" pair both keys are sent to both hands. Does nothing while the
        /// keyboard box is checked.
        /// </summary>
        private void KeyboardHighLight()
        {
            if (!ChkOffKeyboard.IsChecked.Value)
            {
                ChangeButtonColor();
                GlobalExtensionMethod.ResetButtonColor(NextChar, ucCompleteKeyboard.gridKeyboard, Brushes.GreenYellow);
                if (!string.IsNullOrEmpty(NextChar))
                {
                    if (NextChar.Contains("|"))
                    {
                        var chars = NextChar.Split('|');
                        ucCompleteKeyboard.leftHandControl.FingerHighlighter(chars[0]);
                        ucCompleteKeyboard.leftHandControl.FingerHighlighter(chars[1]);
                        ucCompleteKeyboard.rightHandControl.FingerHighlighter(chars[0]);
                        ucCompleteKeyboard.rightHandControl.FingerHighlighter(chars[1]);
                    }
                    else
                    {
                        ucCompleteKeyboard.leftHandControl.FingerHighlighter(NextChar);
                        ucCompleteKeyboard.rightHandControl.FingerHighlighter(NextChar);
                    }
                }
            }
        }

        /// <summary>
        /// Reverse lookup: finds the entry whose Value is the expected text and takes its Key as
        /// the key name, then refreshes the lesson highlight. When nothing matches, NextChar
        /// becomes empty and the highlight is left alone.
        /// </summary>
        private void GetKeyValue(string value)
        {
            var chars = Constant.NextCharValue.FirstOrDefault(o => o.Value == value);
            if (!string.IsNullOrEmpty(chars.Key))
            {
                NextChar = chars.Key;
                CommonMethod.BoldAndHighlight(rtbUserContent, rtbLessonContent);
                return;
            }
            NextChar = string.Empty;
        }

        /// <summary>
        /// Counts the miss, plays the system Hand sound if music is on, and flashes the key red for
        /// half a second. Being async void, the caller carries on at the await, and the key returns
        /// to its normal colour after the delay even if other keys were pressed meanwhile.
        /// </summary>
        private async void WrongButtonPressed(string key)
        {
            wrongCount++;
            if (MusicOnOff.IsChecked.Value)
            {
                SystemSounds.Hand.Play();
            }
            if (!ChkOffKeyboard.IsChecked.Value)
            {
                GlobalExtensionMethod.ResetButtonColor(key, ucCompleteKeyboard.gridKeyboard, Brushes.Tomato);
                await Task.Delay(500);
                GlobalExtensionMethod.ResetButtonColor(key, ucCompleteKeyboard.gridKeyboard, GlobalConstant.EllipseColorBrush);
            }
        }

        private void RtbUserContent_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key release disables Play, which only BtnPause_Click enables again, then checks
            // whether the lesson is finished.
            BtnPlay.IsEnabled = false;
            LessonCompleted();
        }

        /// <summary>
        /// Returns true once the lesson counts as finished and its dialog has been answered.
        /// Chapter lessons ask whether to go on: Yes moves to the next lesson, No reloads this one.
        /// Timed passages stop the clock, fill TypingReport and open the report page. Called after
        /// every key release and text change, and by Dt_Tick with isTimeOver set.
        /// </summary>
        private bool LessonCompleted(bool isTimeOver = false)
        {
            if (!string.IsNullOrEmpty(selectedLesson.Chapter))
            {
                // Chapter lessons compare the lengths without trailing spaces, keeping the start
                // Space that both texts begin with. Timed passages compare the raw length, or end
                // when time is over.
                if (selectedLesson.Content.TrimEnd().Length == rtbUserContent.Text.TrimEnd().Length)
                {
                    // Both answers return true, which stops RtbUserContent_TextChanged from
                    // looking ahead; if Yes finds no next lesson, the page stays as it is.
                    var showMsg = MessageBox.Show(Cons.WB_COMPLETE_LSN, Cons.MSG_TYPE_INFO,
                        MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                    if (showMsg == MessageBoxResult.Yes)
                    {
                        NextLesson();
                    }
                    if (showMsg == MessageBoxResult.No)
                    {
                        LoadLession();
                    }
                    return true;
                }
            }
            else
            {
                if ((selectedLesson.Content.Length == rtbUserContent.Text.Length) || isTimeOver)
                {
                    sw.Stop();
                    dt.Stop();
                    notTyping.Stop();
                    var showMsg = MessageBox.Show(Cons.WB_COMPLETE_LSN_TIME, Cons.MSG_TYPE_INFO,
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    if (showMsg == MessageBoxResult.OK)
                    {
                        // Speed is whole words per minute: 250 characters in 2 minutes gives 250/5
                        // = 50, then 50*100 = 5000, divided by 200 is 25.
                        TypingReport.Speed = Convert.ToString((rtbUserContent.Text.Length / 5) * 100 / (selectedTime * 100));
                        TypingReport.TotalWordTyped = GlobalExtensionMethod.WordsLength(rtbUserContent.Text);
                        TypingReport.Time = selectedTime.ToString() + " Minute";
                        TypingReport.TotalWords = GlobalExtensionMethod.WordsLength(rtbLessonContent);
                        // Completed is the typed share of the lesson's words, rounded to two
                        // places and shown as a percent: 45 of 60 words gives 0.75 and "75.00".
                        TypingReport.Completed = ((Math.Round(Convert.ToDecimal(GlobalExtensionMethod.WordsLength(rtbUserContent.Text)) /
                            Convert.ToDecimal(GlobalExtensionMethod.WordsLength(rtbLessonContent)), 2)) * 100).ToString();
                        // Accuracy, in percent, compares texts of equal length. Extra typed
                        // characters are cut off, or the lesson is cut to what was typed: 80 typed
                        // characters are compared with the lesson's first 80.
                        if(rtbUserContent.Text.Length > GlobalExtensionMethod.Text(rtbLessonContent).Length)
                        {
                            TypingReport.Accuracy = GlobalExtensionMethod.CalculateSimilarity(rtbUserContent.Text.Substring(0, GlobalExtensionMethod.Text(rtbLessonContent).Length), GlobalExtensionMethod.Text(rtbLessonContent)) * 100;
                        }
                        else
                        {
                            TypingReport.Accuracy = GlobalExtensionMethod.CalculateSimilarity(rtbUserContent.Text, GlobalExtensionMethod.Text(rtbLessonContent).Substring(0,rtbUserContent.Text.Length)) * 100;

                        }
                        // Leaves for the report page once TypingReport holds this session's
                        // figures.
                        ExtensionMethods.NavigateTo(this).Navigate(new UserTypingReport());
                        return true;
                    }
                }
            }

            // Not finished: the lengths differ and, for timed passages, time is not over.
            return false;
        }

        /// <summary>
        /// Clears finger highlights on both hands; LoadLession and KeyboardHighLight call it before
        /// new colours go on.
        /// </summary>
        private void ChangeButtonColor()
        {
            ucCompleteKeyboard.leftHandControl.ResetColor();
            ucCompleteKeyboard.rightHandControl.ResetColor();
        }

        /// <summary>
        /// Leaves for the lesson list, stopping the clock first; notTyping keeps running.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (sw.IsRunning)
            {
                sw.Stop();
                dt.Stop();
            }
            ExtensionMethods.NavigateTo(this).Navigate(new Lessons());
        }

        /// <summary>
        /// Checks each key before the box takes it; marking the event handled keeps the key out of
        /// the text and out of RtbUserContent_KeyDown. Caps Lock and Escape are checked first, then
        /// backspace counting and the Space that starts a session, then the key against NextChar.
        /// </summary>
        private void RtbUserContent_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            CheckCapsLock(e);
            // Escape leaves for the lesson list, but the checks below still run on this event.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                sw.Stop();
                dt.Stop();
                notTyping.Stop();
                ExtensionMethods.NavigateTo(this).Navigate(new Lessons());
            }

            // Backspace presses are counted for the report even when the key is blocked further
            // down.
            if (e.Key == System.Windows.Input.Key.Back)
            {
                TypingReport.Backspace++;
            }
            // A Space into a blank box starts a session: the stopwatch restarts from zero, the
            // timer starts and the keyboard colours reset. Any other key into an empty box is a
            // miss and is blocked, so text can only begin after that Space.
            if (rtbUserContent.Text.Trim().Length == 0 && e.Key == Key.Space)
            {
                innerLabel.Visibility = Visibility.Hidden;
                notTyping.Start();
                sw.Reset();
                sw.Start();
                dt.Start();
                ExtensionMethods.ChangeBackColor(ucCompleteKeyboard);
            }
            else if (rtbUserContent.Text.Length == 0)
            {
                WrongButtonPressed(e.Key.ToString());
                e.Handled = true;
                return;
            }

            if (!string.IsNullOrEmpty(selectedLesson.Chapter))
            {
                // Two-key case, NextChar "modifier|key"; IndexOf above 0 needs a name before the
                // bar.
                if (NextChar.IndexOf('|') > 0)
                {
                    var chars = NextChar.Split('|');
                    var currentKey = EnumHelpers<Key>.Convert(chars[1]);
                    var modifierKey = EnumHelpers<Key>.Convert(chars[0]);

                    // Without any of these modifiers held, the press is always blocked: the right
                    // key alone only plays the sound and is not counted, while any other key is a
                    // miss.
                    if (!e.KeyboardDevice.IsKeyDown(Key.RightShift) && !e.KeyboardDevice.IsKeyDown(Key.LeftShift) && !e.KeyboardDevice.IsKeyDown(Key.RightAlt) && !e.KeyboardDevice.IsKeyDown(Key.LeftCtrl))
                    {
                        if (!e.KeyboardDevice.IsKeyDown(currentKey))
                        {
                            WrongButtonPressed(e.Key.ToString());
                        }
                        else
                        {
                            if (MusicOnOff.IsChecked.Value)
                            {
                                SystemSounds.Hand.Play();
                            }
                        }
                        e.Handled = true;
                        return;
                    }

                    // The expected modifier held with the expected key is the only press let
                    // through here.
                    if (e.KeyboardDevice.IsKeyDown(modifierKey) && e.Key == currentKey)
                    {
                        return;
                    }

                    // A modifier pressed on its own is wrong only when it is not the expected one;
                    // LeftCtrl, which comes with AltGr, is right where RightAlt is expected.
                    // Either way, the event is marked handled.
                    if (e.Key == Key.LeftShift || e.Key == Key.RightShift || e.Key == Key.RightAlt || e.Key == Key.LeftCtrl)
                    {
                        if (e.Key != modifierKey && !(e.Key == Key.LeftCtrl && modifierKey == Key.RightAlt))
                        {
                            WrongButtonPressed(e.Key.ToString());
                        }
                    }
                    else if (e.Key != currentKey)
                    {
                        WrongButtonPressed(e.Key.ToString());
                    }
                    // Every other key in the two-key case is blocked; the right key with a wrong
                    // modifier is blocked without counting a miss.
                    e.Handled = true;
                }
                else
                {
                    // Single key: NextChar names one key, turned into a Key value to compare with
                    // the press.
                    var firstkey = EnumHelpers<Key>.Convert(NextChar);

                    // In the single-key case, any held modifier makes the press wrong, counted once.
                    if (e.KeyboardDevice.IsKeyDown(Key.RightShift) || e.KeyboardDevice.IsKeyDown(Key.LeftShift) || e.KeyboardDevice.IsKeyDown(Key.RightAlt))
                    {
                        WrongButtonPressed(e.Key.ToString());
                        e.Handled = true;
                    }
                    else if (e.Key != firstkey)
                    {
                        WrongButtonPressed(e.Key.ToString());
                        e.Handled = true;
                    }
                }
            }
            else
            {
                // Timed passages take any key; only backspace is blocked, and only while the
                // backspace box is unchecked.
                if (!ChkOffBackspace.IsChecked.Value)
                {
                    if (e.Key == Key.Back)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// A toggled Caps Lock shows a warning and blocks the key on every press until it is turned
        /// off; the caller still runs its other checks on the same event.
        /// </summary>
        private void CheckCapsLock(System.Windows.Input.KeyEventArgs e)
        {
            if ((Keyboard.GetKeyStates(Key.Capital) & KeyStates.Toggled) == KeyStates.Toggled)
            {
                MessageBox.Show(Cons.WB_CAPS_ON, Cons.MSG_TYPE_INFO, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                e.Handled = true;
            }
        }

        private void BtnNext_Click(object sender, RoutedEventArgs e)
        {
            NextLesson();
        }

        /// <summary>
        /// Moves to the lesson whose ID is one more than the current one, if LessonList.Lessons has
        /// it. Without permission, steps stop once the current ID reaches 13, so 13 is the last
        /// lesson reachable. LoadLession then reads the lesson again from the database for the new
        /// ID.
        /// </summary>
        private void NextLesson()
        {
            if (GlobalVariable.HasPermission)
            {
                if (LessonList.Lessons.Any(o => o.ID == GlobalVariable.SelectedLesson + 1))
                {
                    selectedLesson =
                        LessonList.Lessons.FirstOrDefault(o => o.ID == GlobalVariable.SelectedLesson + 1);
                    GlobalVariable.SelectedLesson = selectedLesson.ID;
                    LoadLession();
                }
            }
            else
            {
                if (GlobalVariable.SelectedLesson < 13)
                {
                    if (LessonList.Lessons.Any(o => o.ID == GlobalVariable.SelectedLesson + 1))
                    {
                        selectedLesson =
                        LessonList.Lessons.FirstOrDefault(o => o.ID == GlobalVariable.SelectedLesson + 1);
                        GlobalVariable.SelectedLesson = selectedLesson.ID;
                        LoadLession();
                    }
                }
            }
        }

        /// <summary>
        /// Resets the page for GlobalVariable.SelectedLesson: stops the clock, clears the typed
        /// text, counters and TypingReport, and reads the lesson and time again. Called on load, on
        /// restart, when stepping and after a finished chapter lesson.
        /// </summary>
        private void LoadLession()
        {
            ExtensionMethods.ChangeBackColor(ucCompleteKeyboard);
            if (sw.IsRunning)
            {
                sw.Stop();
                dt.Stop();
            }
            innerLabel.Visibility = Visibility.Visible;
            rtbUserContent.SelectAll();
            rtbLessonContent.FontSize = Convert.ToInt32(_globalDatabase.GetSetting(AllSetting.FontSize.ToString()));
            rtbUserContent.Text = "";
            rtbUserContent.IsEnabled = true;
            wrongCount = 0;
            txtTime.Text = "";
            lblWordSpeed.Text = "";
            // Removing before adding keeps exactly one Tick handler however often this runs; a
            // second one would run the tick work twice per tick.
            dt.Tick -= Dt_Tick;
            dt.Tick += Dt_Tick;
            // A 1 ms interval makes the timer fire as often as the dispatcher allows, so the clock
            // and speed labels refresh constantly.
            dt.Interval = new TimeSpan(0, 0, 0, 0, 1);
            // Takes the first story for the ID; its Chapter picks the mode below and its Content
            // fills the lesson box.
            selectedLesson = _globalDatabase.GetStories(GlobalVariable.SelectedLesson).FirstOrDefault();
            // GetValueOrDefault turns a missing time into 0 minutes.
            selectedTime = GlobalVariable.SelectedTime.GetValueOrDefault();
            selectedTimeInSec = selectedTime * 60;
            // Timed passages hide the lesson name and miss counter and show the backspace box
            // instead.
            if (string.IsNullOrEmpty(selectedLesson.Chapter))
            {
                txtLessonName.Visibility = Visibility.Hidden;
                lblWrongSpeed.Visibility = Visibility.Hidden;
                lblWrongSpeedContent.Visibility = Visibility.Hidden;
                ChkOffBackspace.Visibility = Visibility.Visible;
                lblWordSpeed.Height = 30;
                lblWrongSpeedContent.Height = 30;
            }
            else
            {
                txtLessonName.Text = "Lsn : " + selectedLesson.Chapter;
            }
            rtbLessonContent.Document = GlobalExtensionMethod.AddContent(new System.Windows.Documents.FlowDocument(), selectedLesson.Content);
            ChangeButtonColor();
            // Every lesson expects a Space first, matching the Space check in
            // RtbUserContent_PreviewKeyDown.
            NextChar = "Space";
            // Also sets the text box heights to match the keyboard box's state.
            KeyBoardOnOff();

            // Report figures start from zero for each lesson so a restart does not carry the last
            // session's counts.
            TypingReport.Accuracy = 0;
            TypingReport.Backspace = 0;
            TypingReport.Completed = string.Empty;
            TypingReport.Speed = string.Empty;
            TypingReport.Time = string.Empty;
            TypingReport.TotalWordTyped = 0;
            rtbUserContent.Focus();
        }

        /// <summary>
        /// Steps back one ID if that lesson exists; at ID 1 there is none and a message says so,
        /// and any other gap does nothing.
        /// </summary>
        private void BtnPrevious_Click(object sender, RoutedEventArgs e)
        {
            if (LessonList.Lessons.Any(o => o.ID == GlobalVariable.SelectedLesson - 1))
            {
                selectedLesson =
                   LessonList.Lessons.FirstOrDefault(o => o.ID == GlobalVariable.SelectedLesson - 1);
                GlobalVariable.SelectedLesson = selectedLesson.ID;
                LoadLession();
            }
            else
            {
                if (GlobalVariable.SelectedLesson - 1 == 0)
                {
                    MessageBox.Show(Cons.WB_LAST_LSN, Cons.MSG_TYPE_INFO, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
        }

        /// <summary>
        /// Reloads the current lesson from scratch; a new Space press starts the clock again.
        /// </summary>
        private void BtnRestart_Click(object sender, RoutedEventArgs e)
        {
            LoadLession();
        }

        /// <summary>
        /// Pauses without losing time: the stopwatches keep their readings, Play is enabled and the
        /// label shows the stop message.
        /// </summary>
        private void BtnPause_Click(object sender, RoutedEventArgs e)
        {
            sw.Stop();
            dt.Stop();
            notTyping.Stop();
            BtnPlay.IsEnabled = true;
            BtnPause.IsEnabled = false;
            innerLabel.Visibility = Visibility.Visible;
            innerLabel.Content = Cons.WB_STOP;
        }

        /// <summary>
        /// Resumes from the paused readings; notTyping restarts from zero so the idle check in
        /// Dt_Tick does not stop the clock at once. The label text is reset for the next time it is
        /// shown.
        /// </summary>
        private void BtnPlay_Click(object sender, RoutedEventArgs e)
        {
            sw.Start();
            dt.Start();
            notTyping.Restart();
            BtnPlay.IsEnabled = false;
            BtnPause.IsEnabled = true;
            innerLabel.Visibility = Visibility.Hidden;
            innerLabel.Content = Cons.WB_PRESS_SPACE;
        }

        /// <summary>
        /// LoadLession sets the lesson font from the FontSize setting each time it runs.
        /// </summary>
        private void DecreaseFont_Click(object sender, RoutedEventArgs e)
        {
            CommonMethod.DecreaseFontSize(rtbLessonContent, Constant.ConnectionString);
        }

        private void IncreaseFont_Click(object sender, RoutedEventArgs e)
        {
            CommonMethod.IncreaseFontSize(rtbLessonContent, Constant.ConnectionString);
        }

        /// <summary>
        /// When the layout is not Hindi, every key that reaches here is handled by the page: the
        /// mapped text for the key, if any, is appended and the caret moved to the end. Keys
        /// blocked in RtbUserContent_PreviewKeyDown never arrive here, and keys without a mapped
        /// name add nothing.
        /// </summary>
        private void RtbUserContent_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (isKeyBoardInstalled == false)
            {
                var keyName = UniqueMethods.GetKeyNameAndValue(e);
                if (!string.IsNullOrEmpty(keyName.Key))
                {
                    rtbUserContent.AppendText(keyName.Value);
                    rtbUserContent.CaretIndex = rtbUserContent.Text.Length;
                }
                e.Handled = true;
                return;
            }
        }
        
        /// <summary>
        /// The music box also decides whether WrongButtonPressed and the two-key check play the
        /// Hand sound.
        /// </summary>
        private void MusicOnOff_Click(object sender, RoutedEventArgs e)
        {
            CommonMethod.MusicOnOff(MusicOnOff, Constant.ConnectionString);
        }
        
        private void ChkOffKeyboard_Click(object sender, RoutedEventArgs e)
        {
            KeyBoardOnOff();
        }

        /// <summary>
        /// Checked hides the keyboard and hands and gives both boxes a height of 230; unchecked
        /// shows them with 140. Either way the state is saved as the KeyBoard setting that
        /// Page_Loaded reads.
        /// </summary>
        private void KeyBoardOnOff()
        {
            if (ChkOffKeyboard.IsChecked.Value)
            {
                ucCompleteKeyboard.keyboardAndHandGrid.Visibility = Visibility.Hidden;
                rtbUserContent.Height = 230;
                rtbLessonContent.Height = 230;
                _globalDatabase.SaveSetting(AllSetting.KeyBoard, ChkOffKeyboard.IsChecked.Value.ToString());
            }
            else
            {
                ucCompleteKeyboard.keyboardAndHandGrid.Visibility = Visibility.Visible;
                rtbUserContent.Height = 140;
                rtbLessonContent.Height = 140;
                _globalDatabase.SaveSetting(AllSetting.KeyBoard, ChkOffKeyboard.IsChecked.Value.ToString());
            }
        }

        /// <summary>
        /// Runs when the input box loads; only a current input layout named exactly Hindi lets keys
        /// go into the box directly instead of through RtbUserContent_KeyDown's mapping.
        /// </summary>
        private void RtbUserContent_Loaded(object sender, RoutedEventArgs e)
        {
            if (System.Windows.Forms.InputLanguage.CurrentInputLanguage.LayoutName == "Hindi")
            {
                this.isKeyBoardInstalled = true;
            }
        }

        /// <summary>
        /// Saved at once so Page_Loaded restores it; focus goes back to the input box so typing can
        /// continue.
        /// </summary>
        private void ChkOffBackspace_Click(object sender, RoutedEventArgs e)
        {
            _globalDatabase.SaveSetting(AllSetting.Backspace, ChkOffBackspace.IsChecked.Value.ToString());
            rtbUserContent.Focus();
        }
    }
}
