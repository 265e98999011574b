/*
 * Static helpers for a WPF typing-practice app: they read and measure RichTextBox text, flash
 * named controls, score typed text against lesson text by edit distance, and build a machine
 * identifier from WMI. They also check hashed access codes through a character-substitution map,
 * size the grid rows around the on-screen keyboard, and append to a log file. WorkbookDTO holds
 * one typing session's timers, counters, settings and control references. Its constructor reads
 * stored settings, Load pushes them onto the controls and then calls LoadSelectedLesson, which
 * resets the per-lesson state. WMI failures go to WriteLog, and the two enums supply access levels
 * and setting keys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace TorvaLio.Core
{
    public static class GlobalExtensionMethod
    {
        #region private member
        /// <summary>
        /// Fixed log location used by WriteLog; its folder is created on first write if missing.
        /// </summary>
        private const string FILE_PATH = @"C:\Logs\Typing-Log.txt";
        /// <summary>
        /// Placeholder text that some firmware reports instead of a real serial;
        /// GetManagementObject compares it against the lowercased value and rejects matches.
        /// </summary>
        private const string ToBeFilledMessage = "to be filled by";
        #endregion

        #region  public member

        /// <summary>
        /// RichTextBox Background
        /// </summary>
        public static Color BackgroundColor => (Color)ColorConverter.ConvertFromString("#FFECF2DE");

        /// <summary>
        /// Background color animation
        /// </summary>
        public static ColorAnimation Animation
        {
            get
            {
                // A new animation is built on every read, so callers never share a running
                // timeline; it goes to red over 500 ms and AutoReverse brings it back, 1 s in
                // total.
                return new ColorAnimation()
                {
                    To = Colors.Red,
                    Duration = TimeSpan.FromMilliseconds(500),
                    AutoReverse = true
                };
            }
        }

        /// <summary>
        /// Words length
        /// </summary>
        public static int WordsLength(this RichTextBox richTextBox) => Text(richTextBox).TrimEnd().Split(' ').Length;

        /// <summary>
        /// Words length
        /// </summary>
        public static int WordsLength(this string text) => text.TrimEnd().Length / 5;

        /// <summary>
        /// Characters length
        /// </summary>
        public static int CharLength(this RichTextBox richTextBox) => Text(richTextBox).TrimEnd().Length;

        /// <summary>
        /// Text
        /// </summary>
        public static string Text(this RichTextBox richTextBox) => new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd).Text;

        /// <summary>
        /// AddContent
        /// </summary>
        public static FlowDocument AddContent(this FlowDocument flowDocument, string content)
        {
            // Appends the text as a new paragraph after any existing blocks and returns the same
            // document so calls can be chained.
            flowDocument.Blocks.Add(new Paragraph(new Run(content)));

            // Same instance as passed in, not a copy.
            return flowDocument;
        }

        /// <summary>
        /// Reset Color
        /// </summary>
        public static void ResetButtonColor(string value, StackPanel sp, Brush brush)
        {
            // The value is a '|'-separated list of element names, so an empty list means nothing
            // to recolour.
            if (string.IsNullOrEmpty(value)) return;

            foreach (var item in value.Split('|'))
            {
                // Names are resolved in the StackPanel's name scope; names that are not found or
                // do not belong to a UserControl are skipped by SetButtonColor.
                SetButtonColor(sp.FindName(item), brush);
            }
        }

        /// <summary>
        /// Set Color
        /// </summary>
        private static void SetButtonColor(object value, Brush brush)
        {
            // Only UserControl instances are recoloured; any other found element is left
            // unchanged.
            if (value is UserControl control) control.Background = brush;
        }

        /// <summary>
        /// Reset Color
        /// </summary>
        public static void ResetButtonColor_v2(string value, StackPanel sp, Brush brush)
        {
            if (string.IsNullOrEmpty(value)) return;

            foreach (var item in value.Split('|'))
            {
                // Unlike ResetButtonColor, the colour comes from SetButtonColor_v2
                // (BackgroundColor plus the red flash), not from the brush argument.
                SetButtonColor_v2(sp.FindName(item));
            }
        }

        //Set Color
        private static void SetButtonColor_v2(object value)
        {
            if (value is UserControl control)
            {
                // A fresh brush is assigned before animating, so the flash runs on this control's
                // own brush and not on one shared with other controls.
                control.Background = new SolidColorBrush(BackgroundColor);
                // SnapshotAndReplace stops any flash already running on this brush and starts the
                // new one from the current colour.
                control.Background.BeginAnimation(SolidColorBrush.ColorProperty, Animation, HandoffBehavior.SnapshotAndReplace); //for background color animation
            }
        }

        //Levenshtein distance
        private static int LevenshteinDistance(string a, string b)
        {
            // Standard dynamic-programming table: costs[i, j] is the edit distance between the
            // first i chars of a and the first j chars of b.
            int[,] costs = new int[a.Length + 1, b.Length + 1];

            // Turning a prefix of length i into an empty string takes i deletions, and the first
            // row likewise takes j insertions.
            for (int i = 0; i <= a.Length; i++)
                costs[i, 0] = i;
            for (int j = 0; j <= b.Length; j++)
                costs[0, j] = j;

            for (int i = 1; i <= a.Length; i++)
            {
                for (int j = 1; j <= b.Length; j++)
                {
                    // Matching characters cost nothing to carry over; for "cat" vs "cut" only the
                    // a/u step costs 1, giving distance 1.
                    int cost = (a[i - 1] == b[j - 1]) ? 0 : 1;
                    costs[i, j] = Math.Min(Math.Min(
                        costs[i - 1, j] + 1,       // Deletion
                        costs[i, j - 1] + 1),      // Insertion
                        costs[i - 1, j - 1] + cost); // Substitution
                }
            }

            // Bottom-right cell holds the distance for the whole strings; it is at most the longer
            // length.
            return costs[a.Length, b.Length];
        }

        // Calculate accuracy based on Levenshtein distance
        public static double CalculateAccuracyUsingLevenshtein(this string original, string typed)
        {
            // Trimming and lowercasing first means case and surrounding spaces do not count as
            // errors.
            original = original.Trim().ToLower();
            typed = typed.Trim().ToLower();
            int distance = LevenshteinDistance(original, typed);
            int maxLength = Math.Max(original.Length, typed.Length);

            // Turns distance into a percentage of the longer string: "hello" vs "helo" gives
            // distance 1, max 5, so (1 - 1/5) * 100 = 80; the outer Max keeps the result from
            // going below 0.
            return Math.Max((1 - (double)distance / maxLength) * 100, 0);
        }

        //calculate accuracy
        public static double CalculateSimilarity(string s, string t)
        {
            // Unlike the percentage version, this compares the strings as given (no trim or
            // lowercase) and returns a 0..1 fraction.
            int maxLength = Math.Max(s.Length, t.Length);
            // Two empty strings count as identical, which also avoids dividing by zero.
            if (maxLength == 0) return 1.0;

            int distance = LevenshteinDistance(s, t);
            return 1.0 - (double)distance / maxLength;
        }

        /// <summary>
        /// get pc serial no
        /// </summary>
        public static string GetSerialNo()
        {
            string serialNo = string.Empty;
            try
            {
                // Tries the BIOS serial first; the baseboard serial (or product, as second key) is
                // used only when the BIOS gives nothing usable.
                if (string.IsNullOrEmpty(serialNo))
                    serialNo = GetManagementObject("SELECT * FROM Win32_Bios", "SerialNumber");

                if (string.IsNullOrEmpty(serialNo))
                    serialNo = GetManagementObject("Select * From Win32_Baseboard", "SerialNumber", "Product");

           
                    // The processor ID is appended in every case, so the result is the BIOS or
                    // board value followed by the CPU ID.
                    serialNo += GetManagementObject("Select * from win32_processor", "ProcessorId");
            }
            catch (Exception ex)
            {
                // WMI errors inside GetManagementObject are already caught and logged there; this
                // catch shows anything else to the user and still returns what was gathered.
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
            // Separator characters are stripped so the identifier is one unbroken run of letters
            // and digits; for "AB-12_C" this gives "AB12C".
            return serialNo.Replace("-", string.Empty).Replace("@", string.Empty).Replace("#", string.Empty).Replace("_", string.Empty).Trim();
        }

        //get management from PC
        private static string GetManagementObject(string query, string key, string key2 = "")
        {
            try
            {
                ManagementObjectSearcher mos = new ManagementObjectSearcher(query);
                // Returns the first non-blank, non-placeholder value found across the query
                // results, preferring key over key2 within each object.
                foreach (ManagementObject mo in mos.Get())
                {
                    var value = (string)mo[key];
                    if (!string.IsNullOrEmpty(value.Trim()) && !value.Trim().ToLower().Contains(ToBeFilledMessage))
                        return value.Trim();

                    var valueKey2 = (string)mo[key2];
                    if (!string.IsNullOrEmpty(valueKey2.Trim()) && !valueKey2.Trim().ToLower().Contains(ToBeFilledMessage))
                        return valueKey2.Trim();
                }
            }
            catch(Exception ex)
            {
                // Any WMI failure is logged and turned into an empty string, which lets
                // GetSerialNo fall through to its next source.
                WriteLog(ex.Message, "@@ GetManagementObject--", ex.StackTrace + ex.InnerException?.ToString());
            }
            return string.Empty;
        }

        /// <summary>
        /// get has MD5
        /// </summary>
        private static string GetMd5Hash(MD5 md5Hash, string input, Dictionary<char, char> replacer)
        {
            // The UTF-8 bytes of the input are hashed and written as 32 lowercase hex characters,
            // which are then remapped through the replacer.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }
            return CustomEncode(sBuilder.ToString(), replacer);
        }

        /// <summary>
        /// compare md5 hash and confirm it was access user
        /// </summary>
        public static AccessType VerifyMd5Hash(this string input, string hash, Dictionary<char, char> replacer)
        {
            string hashOfInput;
            using (MD5 md5Hash = MD5.Create())
            {
                // The second argument is hashed and encoded, then compared with the receiver
                // string; so the receiver is the expected encoded hash and the second argument is
                // the plain value.
                hashOfInput = GetMd5Hash(md5Hash, hash, replacer);
            }

            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
            // Comparison ignores case; a match yields Individual and anything else yields None, so
            // this method never returns Commercial.
            return comparer.Compare(hashOfInput, input) == 0 ? AccessType.Individual : AccessType.None;
        }

        #region custom encryptor/decryptor

        //encrypt values
        public static string CustomEncode(this string value, Dictionary<char, char> replacer)
        {
            StringBuilder resultBuilder = new StringBuilder();
            //iterate each character from the hash
            foreach (var charItem in value)
            {
                // Linear lookup over the map for each character; FirstOrDefault returns a default
                // pair when no key matches.
                var chr = replacer.FirstOrDefault(o => o.Key == charItem);
                // A missing key shows up as a pair with key '\0', so a map entry whose key is '\0'
                // is never applied.
                if (chr.Key != default(char))
                {
                    //assigned to corrected character
                    resultBuilder.Append(chr.Value);
                    continue;
                }
                // Characters without a mapping pass through unchanged.
                resultBuilder.Append(charItem);
            }
            return resultBuilder.ToString();
        }

        //decrypt values
        public static string CustomDecode(this string value, Dictionary<char, char> replacer)
        {
            StringBuilder resultBuilder = new StringBuilder();
            //iterate each character from the hash
            foreach (var charItem in value)
            {
                // Reverse lookup: finds every map entry whose replacement equals this character.
                var chr = replacer.Where(o => o.Value == charItem).ToList();
                if (chr.Any())
                {
                    //assigned original character from hash character
                    chr.ForEach(o => resultBuilder.Append(charItem.ToString().Replace(o.Value, o.Key)));
                    continue;
                }
                resultBuilder.Append(charItem.ToString());
            }

            //change base string to encoded
            byte[] base64EncodedBytes = Convert.FromBase64String(resultBuilder.ToString());
            //decode base64
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        #endregion

        /// <summary>
        /// Check was internet available
        /// </summary>
        public static bool IsInternetAvailable()
        {
            // Any exception from Ping (no network, DNS failure) is treated as offline.
            try
            {
                using Ping myPing = new Ping();
                String host = "www.google.com";
                // Wait at most one second for the reply.
                int timeout = 1000;
                PingReply reply = myPing.Send(host, timeout);
                // Only a successful echo reply counts as online; timeouts and other statuses
                // return false.
                return (reply != null ? reply.Status == IPStatus.Success : false);
            }
            catch
            {
                return false;
            }
        }

        //get difference in days
        public static int GetDifferenceInDays(this string date1, string date2)
        {
            // Both strings must be exactly ddMMyyyy, such as "05032024"; any other form falls to
            // the exception below.
            bool isValidFormat1 = DateTime.TryParseExact(date1, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime firstDate);
            bool isValidFormat2 = DateTime.TryParseExact(date2, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime lastDate);
            if (isValidFormat1 && isValidFormat2)
            {
                TimeSpan difference = lastDate - firstDate;
                // Result is date2 minus date1 in whole days, negative when date2 is earlier; the
                // 1st and the 31st of the same month give 30.
                return difference.Days;
            }
            else
            {
                throw new ArgumentException("Invalid date format. Please use ddMMyyyy format.");
            }
        }

        /// <summary>
        /// Resize Text Controls
        /// </summary>
        public static void ResizeControls(
            bool isChecked,
            Grid gMainFields,
            double keyboardStaticHeight,
            double stackPanelStaticHeight,
               LessonsData lessonsData)
        {
            //resize controls for char and word type
            if (LessonList.IsCharContentType || LessonList.IsWordsContentType)
            {
                // Character and word lessons use one text row plus the keyboard row regardless of
                // the checkbox; with a 600 total and a 200 keyboard, row 0 gets 600 - 35 - 200 =
                // 365.
                var stackPanelHeight = stackPanelStaticHeight - 35 - keyboardStaticHeight;
                gMainFields.RowDefinitions[0].Height = new GridLength(stackPanelHeight);
                gMainFields.RowDefinitions[1].Height = new GridLength(0);
                gMainFields.RowDefinitions[2].Height = new GridLength(keyboardStaticHeight);
                return;
            }

            // For other lessons the two text rows split the space equally; the keyboard row is
            // sized only when the keyboard is shown.
            if (isChecked)
            {
                //set default height value
                double halfCircleHeight = (stackPanelStaticHeight - 35 - keyboardStaticHeight) / 2;
                // With the keyboard shown, 600 total and 200 keyboard give (600 - 35 - 200) / 2 =
                // 182.5 per text row.
                gMainFields.RowDefinitions[0].Height = new GridLength(halfCircleHeight);
                gMainFields.RowDefinitions[1].Height = new GridLength(halfCircleHeight);
                gMainFields.RowDefinitions[2].Height = new GridLength(keyboardStaticHeight);
            }
            else
            {
                //set default height value
                double halfCircleHeight = (stackPanelStaticHeight - 35) / 2;
                // With the keyboard hidden, its height is returned to the text rows: (600 - 35) /
                // 2 = 282.5 each.
                gMainFields.RowDefinitions[0].Height = new GridLength(halfCircleHeight);
                gMainFields.RowDefinitions[1].Height = new GridLength(halfCircleHeight);
                gMainFields.RowDefinitions[2].Height = new GridLength(0);
            }
        }

        /// <summary>
        /// Reset Text Controls background 
        /// </summary>
        public static void ChangeBackColor(UIElementCollection uIElementCollection)
        {
            // Expects every element to be a StackPanel whose children are all Controls; any other
            // element makes the casts fail.
            foreach (var item in uIElementCollection)
            {
                foreach (var child in (item as StackPanel).Children)
                {
                    ((Control)child).Background = GlobalConstant.EllipseColorBrush;
                }
            }
        }

        /// <summary>
        /// Toggle keyboard visibility
        /// </summary>
        public static void ToggleKeyboardVisibility(bool isChecked, Grid gMainFields, Grid keyboardAndHandGrid, string connectionString, double keyboardStaticHeight, double stackPanelStaticHeight, LessonsData lessonsData)
        {
            // Rows are resized before the keyboard grid is shown or collapsed, so its row already
            // has the right height.
            ResizeControls(isChecked, gMainFields, keyboardStaticHeight, stackPanelStaticHeight, lessonsData);

            keyboardAndHandGrid.Visibility = isChecked ? Visibility.Visible : Visibility.Collapsed;

            var globalDatabase = new GlobalDatabase(connectionString);
            // Persists the choice as "True" or "False", which WorkbookDTO.Load later reads back
            // with Convert.ToBoolean.
            globalDatabase.SaveSetting(AllSetting.KeyBoard, isChecked.ToString());
        }

        /// <summary>
        /// combobox index highlight
        /// </summary>
        public static void ComboSelectedIndex(this ComboBox comboBox, string time)
        {
            var item = new List<Item>();
            int i = 0;
            // Every item must be a ComboBoxItem; indexes follow item order starting at 0.
            foreach (ComboBoxItem it in comboBox.Items)
            {
                var itm = new Item();
                itm.Value = it.Content.ToString();
                itm.ID = i;
                item.Add(itm);
                i++;
            }
            // Selects the item whose text equals the given value; an empty value selects the first
            // item.
            comboBox.SelectedIndex = time != "" ? item.FirstOrDefault(o => o.Value == time).ID : 0;
        }

        /// <summary>
        /// Update textbox message
        /// </summary>
        public static void UpdateContentTextboxMessage(TextBox textBox, string message = "", Visibility status = Visibility.Collapsed)
        {
            var template = textBox.Template;

            // An empty message leaves the existing template text as it is and only changes
            // visibility.
            if (message != "")
            {
                // MessageTextBlock and MessageCanvas are named parts of the TextBox template,
                // looked up by name; if one is missing, that step is skipped.
                var messageTextBlock = template.FindName("MessageTextBlock", textBox) as TextBlock;
                if (messageTextBlock != null)
                    messageTextBlock.Text = message;
            }

            //Visibility of "message" and "message-earse" button
            var messageCanvas = template.FindName("MessageCanvas", textBox) as Canvas;
            // Visibility is set on every call, so calling with no arguments hides the message
            // area.
            if (messageCanvas != null)
                messageCanvas.Visibility = status;
        }

        /// <summary>
        /// set input language of the target
        /// </summary>
        public static void SetCulture(DependencyObject target, string language)
        {
            // The language must be a valid culture name such as "en-US"; CultureInfo throws for
            // unknown names.
            InputLanguageManager.SetInputLanguage(target, new CultureInfo(language));
        }

        /// <summary>
        /// log write from exception
        /// </summary>
        public static void WriteLog(this string message, string methodName = "", string exception = "")
        {
            FileStream fs;
            #region Log
            // The receiver string is the text written; the optional methodName and exception add
            // an error header.
            var fileName = FILE_PATH;
            var file = new FileInfo(fileName);
            var directory = new DirectoryInfo(file.DirectoryName);

            //create dir if doesnot exit
            if (!directory.Exists) directory.Create();

            //create file if doesnot exit else open file
            if (!file.Exists)
                fs = file.Create();
            else
                fs = new FileStream(fileName, FileMode.Append);

            // The file is opened in append mode when it exists, so earlier entries are kept.
            var writer = new StreamWriter(fs);
            if (!string.IsNullOrEmpty(methodName))
            {
                // With a method name the entry becomes a delimited error block; without one the
                // message is written as is.
                message = "ERROR ############# \n Method Name : " + methodName + "----------------------\n Message: " + message;
                message += "Exception :" + exception;
                message += "\n++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++\n";
            }
            writer.WriteLine(message);
            // Closing the writer also closes the underlying FileStream.
            writer.Close();
            #endregion
        }
        #endregion
    }

    /// <summary>
    /// Per-session state for a typing lesson: timing, chunk progress, settings read from the
    /// database and the controls they are applied to.
    /// </summary>
    public class WorkbookDTO {
        public LessonsData selectedLesson;
        public int chunkCircle { get; set; }
        public int untillCount { get; set; }
        public int selectedTime { get; set; }
        public int selectedTimeInSec { get; set; }
        public string WordTime { get; set; }
        //timer to type this lessons
        public readonly System.Windows.Threading.DispatcherTimer dt = new System.Windows.Threading.DispatcherTimer();
        public readonly Stopwatch sw = new Stopwatch(); //stopwatch for chart
        public readonly Stopwatch notTyping = new Stopwatch(); //stopwatch for not typing
        public string keyBoard { get; set; } = "false";
        public string backSpace { get; set; } = "false";
        public string typingType { get; set; } = " WPM:";

        private string _ConnectionString = string.Empty;
        public GlobalDatabase _globalDatabase;
        public System.Windows.Controls.CheckBox _ChkOffKeyboard;
        public System.Windows.Controls.TextBlock _txtLessonName;
        public System.Windows.Controls.Label _lblWordSpeedContent;
        public System.Windows.Controls.Primitives.ToggleButton _MusicOnOff;
        public System.Windows.Controls.CheckBox _ChkOffBackspace;
        public System.Windows.Controls.RichTextBox _rtbLessonContent;
        public System.Windows.Controls.TextBox _rtbUserContent;

        /// <summary>
        /// Converts elapsed time to fractional minutes from the Minutes and Seconds parts only: 2
        /// min 30 s gives 2.5; hours and milliseconds are dropped.
        /// </summary>
        public readonly Func<TimeSpan, double> timeInDouble = (ts) => (ts.Minutes) + (ts.Seconds / 60.00);
        public List<string> completeChunks = new List<string>();
        /// <summary>
        /// Default chunk length, replaced in Load by the ESSAYChunk setting when one is stored.
        /// </summary>
        public int globalChunkSize = 30;

        public string totalTypedContent = string.Empty;
        public bool isKeyboardInUse;

        public WorkbookDTO(string connectionString,
                System.Windows.Controls.CheckBox ChkOffKeyboard,
                System.Windows.Controls.CheckBox ChkOffBackspace,
                System.Windows.Controls.Primitives.ToggleButton MusicOnOff,
                System.Windows.Controls.TextBlock txtLessonName,
                System.Windows.Controls.Label lblWordSpeedContent,
                System.Windows.Controls.RichTextBox rtbLessonContent,
                System.Windows.Controls.TextBox rtbUserContent)
        {
            _ConnectionString = connectionString;
            _globalDatabase = new GlobalDatabase(connectionString);
            // Settings are looked up by the enum member name, so renaming an AllSetting member
            // changes the key read here.
            keyBoard = _globalDatabase.GetSetting(AllSetting.KeyBoard.ToString());
            backSpace = _globalDatabase.GetSetting(AllSetting.Backspace.ToString());
            WordTime = _globalDatabase.GetSetting(AllSetting.WordPractice.ToString());
            _ChkOffKeyboard = ChkOffKeyboard;
            _txtLessonName = txtLessonName;
            _lblWordSpeedContent = lblWordSpeedContent;
            _MusicOnOff = MusicOnOff;
            _ChkOffBackspace = ChkOffBackspace;
            _rtbLessonContent = rtbLessonContent;
            _rtbUserContent = rtbUserContent;
        }

        public void Load()
        {
            // Keyboard defaults to off when no setting is stored, while backspace below defaults
            // to on.
            _ChkOffKeyboard.IsChecked = (!string.IsNullOrEmpty(keyBoard) && Convert.ToBoolean(keyBoard));
            backSpace = _globalDatabase.GetSetting(AllSetting.Backspace.ToString());
            _ChkOffBackspace.IsChecked = (string.IsNullOrEmpty(backSpace)) || Convert.ToBoolean(backSpace);
            CommonMethod.PageLoadMusicSetting(_MusicOnOff, _ConnectionString);
            // FontSize must be stored as an integer string; Convert throws otherwise.
            _rtbLessonContent.FontSize = Convert.ToInt32(_globalDatabase.GetSetting(AllSetting.FontSize.ToString()));
            _rtbUserContent.FontSize = Convert.ToInt32(_globalDatabase.GetSetting(AllSetting.FontSize.ToString()));
            globalChunkSize = string.IsNullOrEmpty(_globalDatabase.GetSetting(AllSetting.ESSAYChunk.ToString())) ? 30 : Convert.ToInt16(_globalDatabase.GetSetting(AllSetting.ESSAYChunk.ToString()));

            // Must run after the checkboxes are set, because LoadSelectedLesson reads the keyboard
            // checkbox.
            LoadSelectedLesson();
        }

        public void LoadSelectedLesson(int? id = null)
        {
            // With no id, the currently selected lesson's ID is set again, which reloads the same
            // lesson.
            LessonList.SetNewSelectedLessonID = id ?? LessonList.SelectedLesson.ID;
            totalTypedContent = "";

            //Take selectedLesson detail
            if (LessonList.HasLessonAccess)
            {
                // Character and word lessons always use the keyboard; for other lessons it follows
                // the checkbox.
                if (LessonList.IsWordsContentType || LessonList.IsCharContentType)
                    isKeyboardInUse = true;
                else if (_ChkOffKeyboard.IsChecked.Value && LessonList.IsParagraphContentType)
                    isKeyboardInUse = true;
                else
                    isKeyboardInUse = _ChkOffKeyboard.IsChecked == true;

                if (LessonList.SelectedLesson != null)
                {
                    string selectedTimeValue = null;
                    // Content type picks the stored time setting: "C" character, "P" paragraph,
                    // "W" word; any other type uses GlobalVariable.SelectedTime.
                    switch (LessonList.SelectedLesson.ContentType)
                    {
                        case "C":
                            selectedTimeValue = GlobalVariable.CharTime;
                            break;
                        case "P":
                            selectedTimeValue = GlobalVariable.EssayTime;
                            break;
                        case "W":
                            selectedTimeValue = GlobalVariable.WordTime;
                            break;
                        default:
                            selectedTimeValue = (GlobalVariable.SelectedTime ?? 0).ToString();
                            break;
                    }
                    // An empty setting falls back to the lesson's own TotalTime; otherwise the
                    // stored value is used.
                    selectedTime = string.IsNullOrEmpty(selectedTimeValue) ? LessonList.SelectedLesson.TotalTime : Convert.ToInt16(selectedTimeValue);
                }
                else
                    selectedTime = GlobalVariable.SelectedTime ?? 0;

                // Time is kept in minutes; the seconds value is what counts down, so 5 minutes
                // gives 300.
                selectedTimeInSec = selectedTime * 60;

                _lblWordSpeedContent.Content = typingType;

                // The typing box is emptied so the new lesson starts from blank input.
                _rtbUserContent.Clear();
            }
        }
    }

    #region enum

    //Access type
    public enum AccessType
    {
        Individual,
        Commercial,
        None
    }

    //All setting
    public enum AllSetting
    {
        /// <summary>
        /// Members have explicit numeric values, so adding or reordering members leaves the
        /// existing numbers unchanged.
        /// </summary>
        FontSize = 1, UserInfo = 2, Music = 3, Culture = 4, KeyBoard = 5, CharPractice = 6, WordPractice = 7, EssayPractice = 8, OnEnglishUI = 9, Backspace = 10, ESSAYChunk = 11, SyncDate = 12
    }
    #endregion

}
