/*
 * Gathers static helpers for the WPF screens: a greeting chosen by the hour, colouring a span of a
 * RichTextBox, reading and saving the music and font-size settings, fetching a version string and
 * activation data over HTTPS, finding buttons in the visual tree, turning key events into lookup
 * entries, and computing typing speed. Each settings helper opens its own GlobalDatabase from the
 * given connection string, so nothing is kept between calls. The speed methods read shared
 * counters on TypingReport and LessonList and turn elapsed time into minutes with timeInDouble.
 * SetPropertiesFromKeyValuePairs fills the GlobalCons texts by reflection, and those texts stay
 * null until it has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml;
using System.Reflection;

namespace TorvaLio.Core
{
    public static class CommonMethod
    {
        /// <summary>
        /// Uses local time. Hours 5–11 give morning, 12–15 afternoon and 16–23 evening. Hours 0–4
        /// pass none of the tests and fall through to night, so 04:30 gives "Good Night".
        /// </summary>
        public static string GetGreeting()
        {
            DateTime now = DateTime.Now;
            if (now.Hour < 12 && now.Hour >= 5)
                return "Good Morning";
            if (now.Hour >= 12 && now.Hour < 16)
                return "Good Afternoon";
            if (now.Hour >= 16)
                return "Good Evening";

            return "Good Night";
        }

        /// <summary>
        /// Colours text DarkCyan from four characters before the typed length to one past it.
        /// Offsets count only text characters, through GetPoint. For example, typing "hello"
        /// (length 5) gives offsets 1 to 6.
        /// </summary>
        public static void BoldAndHighlight(TextBox textbox, RichTextBox richTextBox)
        {
            string word = textbox.Text;
            if (!string.IsNullOrEmpty(word))
            {
                // Start sits four characters before the typed length, and at the document start
                // while fewer than four characters are typed.
                int startOffset = Math.Max(word.Length - 4, 0);
                if (startOffset != -1)
                {
                    TextPointer start = GetPoint(richTextBox.Document.ContentStart, startOffset);
                    TextPointer end = GetPoint(richTextBox.Document.ContentStart, word.Length + 1);
                    TextRange range = new TextRange(start, end);
                    range.ApplyPropertyValue(TextElement.ForegroundProperty,
                        new SolidColorBrush(Colors.DarkCyan));
                }
            }
        }

        /// <summary>
        /// Walks forward over context positions and counts only characters inside text runs, so
        /// element edges such as paragraph boundaries add nothing. Take runs "ab" and "cd" in
        /// separate paragraphs with index 3: the first run gives i = 2, and the second run holds
        /// the target, so the result is 1 character into "cd". An index of 0 returns start
        /// unchanged. Past the last character the walk runs off the document end and returns null.
        /// </summary>
        private static TextPointer GetPoint(TextPointer start, int index)
        {
            TextPointer ret = start;
            for (int i = 0; i < index && ret != null; ret = ret.GetNextContextPosition(LogicalDirection.Forward))
            {
                if (ret.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.Text)
                {
                    int count = ret.GetTextRunLength(LogicalDirection.Forward);
                    if (i + count > index)
                    {
                        ret = ret.GetPositionAtOffset(index - i, LogicalDirection.Forward);
                        break;
                    }
                    i += count;
                }
            }

            return ret;
        }
        /// <summary>
        /// The stored text is parsed with Convert.ToBoolean and matches what MusicOnOff writes
        /// ("True"/"False"). A missing or empty value turns music on.
        /// </summary>
        public static void PageLoadMusicSetting(ToggleButton MusicOnOff, string connectionString)
        {
            GlobalDatabase dbService = new GlobalDatabase(connectionString);

            string isMusicOn = dbService.GetSetting(AllSetting.Music.ToString());
            if (!string.IsNullOrEmpty(isMusicOn))
                MusicOnOff.IsChecked = Convert.ToBoolean(isMusicOn);
            else
                MusicOnOff.IsChecked = true;
        }
        /// <summary>
        /// A null IsChecked turns into an empty string here, which PageLoadMusicSetting later reads
        /// as on.
        /// </summary>
        public static void MusicOnOff(ToggleButton MusicOnOff, string connectionString)
        {
            GlobalDatabase dbService = new GlobalDatabase(connectionString);
            dbService.SaveSetting(AllSetting.Music, MusicOnOff.IsChecked.ToString());
        }
        /// <summary>
        /// Allows growth only from 28 or below, so the size can reach 29 at most: 28 becomes 29,
        /// and 29 stays 29. The new size is saved before the control is resized.
        /// </summary>
        public static void IncreaseFontSize(RichTextBox rtbLessonContent, string connectionString)
        {
            GlobalDatabase dbService = new GlobalDatabase(connectionString);

            int currentFontSize = Convert.ToInt32(dbService.GetSetting(AllSetting.FontSize.ToString()));
            if (currentFontSize <= 28)
            {
                int nextFontSize = currentFontSize + 1;
                // The row is written by its ID, the number of AllSetting.FontSize.
                dbService.UpdateSettingData((int)AllSetting.FontSize, nextFontSize.ToString());
                rtbLessonContent.FontSize = nextFontSize;
            }
        }
        /// <summary>
        /// Shrinks only above 16, so 17 becomes 16 and 16 stays. Together with IncreaseFontSize,
        /// this keeps stepped sizes between 16 and 29.
        /// </summary>
        public static void DecreaseFontSize(RichTextBox rtbLessonContent, string connectionString)
        {
            GlobalDatabase dbService = new GlobalDatabase(connectionString);

            int currentFontSize = Convert.ToInt32(dbService.GetSetting(AllSetting.FontSize.ToString()));
            if (currentFontSize > 16)
            {
                int nextFontSize = currentFontSize - 1;
                dbService.UpdateSettingData((int)AllSetting.FontSize, nextFontSize.ToString());
                rtbLessonContent.FontSize = nextFontSize;
            }
        }

        /// <summary>
        /// Downloads a version XML and returns the trimmed text of the root's child element named
        /// by language. DTDs are ignored. Any failure is logged and gives an empty string.
        /// </summary>
        public static string ReadXML(string language)
        {
            try
            {
                // This sets the process-wide ServicePointManager protocol, so it also applies to
                // later connections the process makes.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                string version = string.Empty;
                XmlDocument doc = new XmlDocument();
                using (XmlReader reader = XmlReader.Create("https://www.vendor.example/winapps/version.xml", new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                {
                    doc.Load(reader);
                }
                // "/Version" matches only a root element with that name, so a different root
                // leaves version empty. A missing language child makes node[language] null, and
                // the NullReferenceException lands in the catch.
                foreach (XmlNode node in doc.DocumentElement.SelectNodes("/Version"))
                {
                    version = node[language].InnerText;
                }
                return version.Trim();
            }
            catch (Exception ex)
            {
                GlobalExtensionMethod.WriteLog(ex.Message, "@@ ReadXML --", ex.StackTrace + ex.InnerException?.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends a GET with the key in a SystemKey header, the language in the path and info and u
        /// as query values. It returns the response body on a success status. A failure status or
        /// any exception gives an empty string.
        /// </summary>
        public static async Task<string> PostKey(string key, string info, string language, string u = "")
        {
            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri($"https://activatorapi.vendor.example/");
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(
                        new MediaTypeWithQualityHeaderValue("application/html"));
                    client.DefaultRequestHeaders.Add("SystemKey", key);
                    // ConfigureAwait(false) lets the rest of the method run off the caller's
                    // synchronization context. info and u are placed into the query exactly as
                    // given.
                    HttpResponseMessage response = await client.GetAsync($"Activationapi/offlinetyping/{language}?info={info}&u={u}").ConfigureAwait(continueOnCapturedContext: false);

                    if (response.IsSuccessStatusCode)
                    {
                        string data = response.Content.ReadAsStringAsync().Result;
                        response.Dispose();
                        return data;
                    }
                    return string.Empty;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Compares only the currently active input language's two-letter ISO code. A layout that
        /// is installed but not active therefore returns false.
        /// </summary>
        public static bool IsKeyBoardInstalled(string languageName)
        {
            var currentInputLanguage = InputLanguageManager.Current.CurrentInputLanguage;
            return currentInputLanguage.TwoLetterISOLanguageName == languageName;
        }

        /// <summary>
        /// Stops the not-typing stopwatch, the main stopwatch and the dispatcher timer, in that
        /// order. Elapsed times are kept, not reset.
        /// </summary>
        public static void StopTimers(Stopwatch sw, Stopwatch notTyping, DispatcherTimer dt, ref bool isTypingStart)
        {
            notTyping.Stop();
            sw.Stop();
            dt.Stop();
        }

        /// <summary>
        /// Depth-first search in visual-tree order that returns the first Button found. The parent
        /// itself is not tested, and a found Button's own children are not searched. Returns null
        /// if the tree holds no Button or its template has not been applied yet.
        /// </summary>
        public static Button FindButtonRecursive(DependencyObject parent)
        {
            int childCount = System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childCount; i++)
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(parent, i);
                if (child is Button btn)
                {
                    return btn;
                }
                Button childButton = FindButtonRecursive(child);
                if (childButton != null)
                {
                    return childButton;
                }
            }

            return null;
        }

        /// <summary>
        /// Disabled buttons are not returned but are still descended into. An enabled Button inside
        /// a disabled one's template can therefore be the result.
        /// </summary>
        public static Button FindEnabledButtonRecursive(DependencyObject parent)
        {
            int childCount = System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childCount; i++)
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(parent, i);
                if (child is Button btn && btn.IsEnabled)
                {
                    return btn;
                }
                Button childButton = FindEnabledButtonRecursive(child);
                if (childButton != null)
                {
                    return childButton;
                }
            }

            return null;
        }



        /// <summary>
        /// Looks up entries keyed "RightAlt|&lt;key&gt;", "LeftShift|&lt;key&gt;",
        /// "RightShift|&lt;key&gt;" or the bare key name, depending on the modifiers held. Alt is
        /// checked before Shift. FirstOrDefault scans the dictionary linearly instead of hashing.
        /// </summary>
        public static KeyValuePair<string, string> GetKeyNameAndValue(KeyEventArgs e, Dictionary<string, string> NextCharValue, bool isKeyboardInstalled = false)
        {
            KeyValuePair<string, string> keyValuePair = new KeyValuePair<string, string>();

            if ((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
            {
                // With Alt down, WPF reports Key.System in e.Key and the real key in e.SystemKey,
                // hence the second lookup. Either Alt key builds the RightAlt prefix.
                keyValuePair = NextCharValue.FirstOrDefault(o => o.Key == Key.RightAlt.ToString() + "|" + e.Key.ToString());
                if (keyValuePair.Key == null)
                    keyValuePair = NextCharValue.FirstOrDefault(o => o.Key == Key.RightAlt.ToString() + "|" + e.SystemKey.ToString());
            }
            else if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
            {
                if (e.KeyboardDevice.IsKeyDown(Key.LeftShift))
                    keyValuePair = NextCharValue.FirstOrDefault(o => o.Key == Key.LeftShift.ToString() + "|" + e.Key.ToString());

                // This runs after the LeftShift lookup. When both Shift keys are down, its result
                // replaces the earlier one, even when it finds nothing.
                if (e.KeyboardDevice.IsKeyDown(Key.RightShift))
                    keyValuePair = NextCharValue.FirstOrDefault(o => o.Key == Key.RightShift.ToString() + "|" + e.Key.ToString());
            }
            else
            {
                // Ctrl alone or no modifier lands here and looks up the bare name, for example
                // "A".
                keyValuePair = NextCharValue.FirstOrDefault(o => o.Key == e.Key.ToString());
            }

            // When nothing matched, this is the default pair with a null Key and Value.
            return keyValuePair;
        }

        public static string ConvertDataTableToXML(DataTable dataTable)
        {
            using (var textWriter = new StringWriter())
            {
                var xmlTextWriter = new XmlTextWriter(textWriter)
                {
                    Formatting = Formatting.Indented
                };
                // DataTable.WriteXml throws if the table's TableName is not set.
                dataTable.WriteXml(xmlTextWriter);
                return textWriter.ToString();
            }
        }

        /// <summary>
        /// Adds minutes and seconds as a fraction and ignores hours and milliseconds. For example,
        /// 2 m 30 s gives 2.5, and 1 h 5 m gives 5.0.
        /// </summary>
        public static readonly Func<TimeSpan, double> timeInDouble = ts => ts.Minutes + ((double)ts.Seconds) / 60;
        /// <summary>
        /// Copies each entry's text onto the GlobalCons property whose name equals the entry's Key.
        /// Keys with no matching property are skipped, and so are get-only properties such as
        /// LSN_CHAR_TIME. With duplicate keys, the last entry wins.
        /// </summary>
        public static void SetPropertiesFromKeyValuePairs(this List<LanguageContent> keyValuePairs)
        {
            Type type = typeof(GlobalCons);

            foreach (var kvp in keyValuePairs)
            {
                // Type.GetProperty matches the key case-sensitively against public properties.
                PropertyInfo propertyInfo = type.GetProperty(kvp.Key);

                if (propertyInfo != null && propertyInfo.CanWrite)
                {
                    if (GlobalVariable.IsEnglishOn)
                    {
                        // With English on, an empty English text falls back to the native text.
                        // SetValue ignores its target for a static property.
                        if (string.IsNullOrEmpty(kvp.English))
                            propertyInfo.SetValue(typeof(GlobalCons), kvp.NativeLanguage);
                        else
                            propertyInfo.SetValue(typeof(GlobalCons), kvp.English);
                    }
                    else
                    {
                        propertyInfo.SetValue(typeof(GlobalCons), kvp.NativeLanguage);
                    }
                }
            }
        }

        /// <summary>
        /// Words per minute, counting five characters as one word. Below the threshold it returns
        /// an empty string. In the text-box case the sum is an int, so it is divided by 5 as an
        /// integer first: 148 characters in 2 m 30 s gives 29 / 2.5 = 11.6, shown as "11".
        /// </summary>
        public static string Speed(TimeSpan ts, TextBox rtbUserContent, int untillCount)
        {
            if (LessonList.IsCharContentType)
            {
                if (TypingReport.TotalWordTyped > 5)
                    return ((int)(TypingReport.TotalWordTyped / 5 / timeInDouble(ts))).ToString();
            }
            else
            {
                if (untillCount + rtbUserContent.Text.Length > 15)
                    return ((int)((untillCount + rtbUserContent.Text.Length) / 5 / timeInDouble(ts))).ToString();
            }
            return "";
        }
        /// <summary>
        /// Needs more than 30 counted characters. For example, 100 in one minute gives 100 / 5 /
        /// 1.0 = "20".
        /// </summary>
        public static string Speed(TimeSpan ts, int typedWordCount)
        {
            if (typedWordCount > 30)
                return ((int)(typedWordCount / 5 / timeInDouble(ts))).ToString();
            else
                return "";
        }  
    }
}
