/*
 * Supplies every user-facing string for the typing-lesson UI, along with a few web addresses and
 * fixed identifiers, all held as static members of one class. The `const` fields are compile-time
 * literals. The `static readonly` fields each pick an English or Hindi variant from
 * `GlobalVariable.IsEnglishOn`. Those choices are made once, when the runtime initializes the
 * class, and they run in declaration order. Some fields build on earlier ones, such as the lesson
 * tab names and group box titles, and the practice-time labels also read the stored time settings.
 * `GlobalVariable`'s language flag and time values must therefore be in place before any non-const
 * member of `Cons` is first read.
 */
using TorvaLio.Core;

namespace TorvaLio.utility
{
    /// <summary>
    /// Because the class has no static constructor, the runtime may run all the field initializers
    /// at any point before the first static field is read. After that the values never change for
    /// the life of the process.
    /// </summary>
    public static class Cons
    {
        /// <summary>
        /// This is a format string whose `{0}` placeholder takes one argument, so callers fill it
        /// with a composite-format call such as `string.Format`. The consts from here to
        /// `API_LANGUAGE` are copied into each caller at compile time, cannot depend on the
        /// language flag, and reading them does not start the class's static initialization.
        /// </summary>
        internal const string REPORT_URL = "https://www.softvendor.example/report/{0}.jsp";
        public const string ADS_URL = "http://cdn.softvendor.example/TypingAds/index.mshtml";
        /// <summary>
        /// The `\n` escapes split the tooltip into separate lines. The text is English whatever the
        /// language setting is, since a const cannot branch on `IsEnglishOn`.
        /// </summary>
        public const string MAIN_PAGE_VER_INFO_TOOLTIP = "''Your'' Mean : Yours installed application version.\n''Latest'' Mean : Latest software version.\nIf your local computer version is less than server version then please download latest software from:\nWWW.KEYSPRACTICE.EXAMPLE";
        public const string SETTING_ON_ENGLISH = "On English UI";
        public const string SIN_STB_ACTIVEUSER = "User : ";
        /// <summary>
        /// The `@` prefix makes this a verbatim literal, so backslashes would be kept as typed. The
        /// symbol at the start is plain text that goes with the label.
        /// </summary>
        public const string EMAIL = @"✉ Email :- sales@softvendor.example";
        public const string WEBSITE = @"🌐 Website :- www.softvendor.example";
        public const string ONLINE_TM_NAME = "Online free typing :- www.keyspractice.example";
        /// <summary>
        /// This holds exactly the same text as `WEBSITE`, so editing one does not update the other.
        /// </summary>
        public const string MAIN_WEBSITE_NAME = "🌐 Website :- www.softvendor.example";
        public const string MAIN_WEBSITE = "https://www.softvendor.example";
        /// <summary>
        /// The value is in the language-region format that `CultureInfo` accepts, naming Hindi as
        /// used in India.
        /// </summary>
        public const string CULTURE = "hi-IN";
        public const string PURCHASE_URL = "https://www.softvendor.example/payment/Hindi/";
        public const string OFFLINE_TORVALIO = "https://www.keyspractice.example/hindi/offline-hindi-typing";
        public const string ONLINE_TM = "https://www.app.keyspractice.example/Learn/Hindi/Lesson/lesson-1-1";
        public const string API_LANGUAGE = "Hindi";
        /// <summary>
        /// From here on, each field runs a ternary on `IsEnglishOn` during type initialization. For
        /// example, if the flag is true at that moment, `EXIT_BTN` stays "Exit" even if the flag is
        /// set to false later, because nothing re-evaluates the initializer.
        /// </summary>
        public static readonly string EXIT_BTN = GlobalVariable.IsEnglishOn ? "Exit" : "बाहर";
        public static readonly string PRINT_BTN = GlobalVariable.IsEnglishOn ? "Print" : "प्रिंट";
        /// <summary>
        /// Both branches carry the same phone number, and only the script of the caption changes.
        /// That number also appears inside `UPI_INFO_1`, so changing it means editing each copy.
        /// </summary>
        public static readonly string TELRALIN_NO = GlobalVariable.IsEnglishOn ? "☎ Ravi Kumar + 91 -90000-00001" : "☎ रवि कुमार + 91 -90000-00001";
        public static readonly string QUARARO_NO = GlobalVariable.IsEnglishOn ? "☎ Arun Verma + 91 -90000-00002" : "☎ अरुण वर्मा + 91 -90000-00002";
        public static readonly string MSG_TYPE_INFO = GlobalVariable.IsEnglishOn ? "Information" : "जानकारी";
        public static readonly string MSG_TYPE_QUESTION = GlobalVariable.IsEnglishOn ? "Question" : "सवाल";
        public static readonly string MSG_TYPE_ERROR = GlobalVariable.IsEnglishOn ? "Error" : "चूक";
        public static readonly string BTN_NEXT_LESSON = GlobalVariable.IsEnglishOn ? "Next Lesson" : "अगला अध्याय";
        public static readonly string BTN_PREVIOUS_LESSON = GlobalVariable.IsEnglishOn ? "Previous Lesson" : "पिछला अध्याय";
        /// <summary>
        /// This is private and ends in a space, so appending a digit gives, for example, "Lesson 1"
        /// in English. It must stay above `TAB_LESSON1` through `TAB_LESSON10`. Initializers run in
        /// text order, so a field declared later would still be null when they read it, and null +
        /// "1" yields just "1".
        /// </summary>
        private static readonly string TAB_LESSON = GlobalVariable.IsEnglishOn ? "Lesson " : "अध्याय ";
        /// <summary>
        /// Each tab label joins the localized prefix with a fixed digit. In Hindi mode this gives
        /// "अध्याय 1", and in English mode "Lesson 1".
        /// </summary>
        public static readonly string TAB_LESSON1 = TAB_LESSON+"1";
        public static readonly string TAB_LESSON2 = TAB_LESSON+"2";
        public static readonly string TAB_LESSON3 = TAB_LESSON+"3";
        public static readonly string TAB_LESSON4 = TAB_LESSON+"4";
        public static readonly string TAB_LESSON5 = TAB_LESSON+"5";
        public static readonly string TAB_LESSON6 = TAB_LESSON+"6";
        public static readonly string TAB_LESSON7 = TAB_LESSON+"7";
        public static readonly string TAB_LESSON8 = TAB_LESSON+"8";
        public static readonly string TAB_LESSON9 = TAB_LESSON+"9";
        /// <summary>
        /// `TAB_GROUPBOX_TITLE10` reuses this value, so this field must be declared before it for
        /// the same ordering reason as `TAB_LESSON`.
        /// </summary>
        public static readonly string TAB_LESSON10 = TAB_LESSON+"10";
        /// <summary>
        /// The English branch takes its text from a field on `GlobalCons`, a separate class that is
        /// initialized on its own. The Hindi branch uses the fixed separator " : शब्द ". Like
        /// `TAB_LESSON`, this field must come before the titles that concatenate it.
        /// </summary>
        private static readonly string TAB_GROUPBOX_TITLE = GlobalVariable.IsEnglishOn ? GlobalCons.TAB_GROUPBOX_TITLE10 : " : शब्द ";
        /// <summary>
        /// The title is built as tab name + separator + the lesson's practice letters. The letter
        /// list is appended in both language modes. For example, in Hindi mode it reads "अध्याय 1 :
        /// शब्द " followed by the letters, each group separated by spaces and ending in a trailing
        /// space.
        /// </summary>
        public static readonly string TAB_GROUPBOX_TITLE1 = TAB_LESSON1 + TAB_GROUPBOX_TITLE + "प र पु रि क,क्,त और ते ";
        /// <summary>
        /// Titles 2 through 9 follow the same three-part pattern, and only the tab field and the
        /// letter list change.
        /// </summary>
        public static readonly string TAB_GROUPBOX_TITLE2 = TAB_LESSON2 + TAB_GROUPBOX_TITLE + "च ट चॉ टो ब ह बू और ही ";
        public static readonly string TAB_GROUPBOX_TITLE3 = TAB_LESSON3 + TAB_GROUPBOX_TITLE + "ग द गा दै ज ड ज़ और डौ ";
        public static readonly string TAB_GROUPBOX_TITLE4 = TAB_LESSON4 + TAB_GROUPBOX_TITLE + "ल स व न य म यं और मृ ";
        public static readonly string TAB_GROUPBOX_TITLE5 = TAB_LESSON5 + TAB_GROUPBOX_TITLE + "फ ऱ उ इ ख थ अ और ए ";
        public static readonly string TAB_GROUPBOX_TITLE6 = TAB_LESSON6 + TAB_GROUPBOX_TITLE + "छ ठ ऑ ओ भ ङ ऊ और ई ";
        public static readonly string TAB_GROUPBOX_TITLE7 = TAB_LESSON7 + TAB_GROUPBOX_TITLE + "घ ध आ ऐ झ ढ ञ और औ ";
        public static readonly string TAB_GROUPBOX_TITLE8 = TAB_LESSON8 + TAB_GROUPBOX_TITLE + "ळ श ण ळँ ष । य़ और ऋ ";
        public static readonly string TAB_GROUPBOX_TITLE9 = TAB_LESSON9 + TAB_GROUPBOX_TITLE + "क्ष श्र त्र ज्ञ क्र ऍ कः और ऍः ";
        /// <summary>
        /// Lesson 10 builds its own suffix instead of using `TAB_GROUPBOX_TITLE`. The parentheses
        /// are required: without them, `+` binds before `?:`, so the condition would become string
        /// + bool, which is not a bool and will not compile. In English mode the result is "Lesson
        /// 10: Essay Practice ".
        /// </summary>
        public static readonly string TAB_GROUPBOX_TITLE10 = TAB_LESSON10 + (GlobalVariable.IsEnglishOn ? ": Essay Practice " : ": निबंध अभ्यास ");
        /// <summary>
        /// Each message below is a single literal per language, with no placeholders. Callers
        /// display them as they are and never format them.
        /// </summary>
        public static readonly string SIN_REG_MSG = GlobalVariable.IsEnglishOn ? "If you are an existing user, please choose your name from the dropdown. Otherwise, click the new user button and register yourself." : "यदि आप एक मौजूदा उपयोगकर्ता हैं, तो कृपया ड्रॉपडाउन से अपना नाम चुनें या नए उपयोगकर्ता बटन पर क्लिक करें और अपना पंजीकरण करें।";
        public static readonly string SIN_WELCOME_MSG = GlobalVariable.IsEnglishOn ? "Select or fill your name and start typing. We will record the lessons whatever you have done. We wish you a good future." : "अपना नाम लिखें और टाइप करना शुरू करें। हम आपके द्वारा पूर्ण किए गए अध्यायों का रिकॉर्ड रखेंगे। हम आपके अच्छे भविष्य की कामना करते हैं।";
        public static readonly string SIN_MORE_INFO_BTN = GlobalVariable.IsEnglishOn ? "More Information" : "और अधिक जानें";
        public static readonly string SIN_NEW_NAME = GlobalVariable.IsEnglishOn ? "New Name" : "नया नाम";
        public static readonly string SIN_NEW_NAME_CANCEL= GlobalVariable.IsEnglishOn ? "Cancel" : "रद्द करना";
        public static readonly string SIN_START_BTN= GlobalVariable.IsEnglishOn ? "Start" : "आगे बढ़ें";
        public static readonly string HELP_TITLE_MSG = GlobalVariable.IsEnglishOn ? "Please follow some important instruction before start" : "टाइप करने से पहले कृपया कुछ महत्वपूर्ण निर्देशों का पालन करें";
        /// <summary>
        /// The "1)" and "2)" numbering is part of the literal text, so reordering these headings
        /// means editing both language branches.
        /// </summary>
        public static readonly string HELP_WAY_SIT = GlobalVariable.IsEnglishOn ? "1) Sitting Mode" : "1) बैठने का ढंग";
        public static readonly string HELP_WAY_FINGER = GlobalVariable.IsEnglishOn ? "2) The way to keep a finger" : "2) उंगली कैसे पकड़ें";
        public static readonly string ABOUT_TITLE = GlobalVariable.IsEnglishOn ? "About Us" : "हमारे बारे";
        /// <summary>
        /// Like every field in this class, the heading is chosen once. A mid-session language
        /// switch leaves it in the language that was active at initialization.
        /// </summary>
        public static readonly string ABOUT_H1 = GlobalVariable.IsEnglishOn ? "Welcome in Hindi TorvaLio" : "हिंदी टाइपिंग मास्टर में आपका स्वागत है";
        public static readonly string ABOUT_P1 = GlobalVariable.IsEnglishOn ? "This typing software helps you to learn Hindi typing. We have created 10th lesson to learn Hindi typing. Each lesson containing 3-4 characters practice and each lesson are divided into 3 - 4 learning sessions so you can easily remember every character key. Last lesson (10th), we have a collection of stories with length. You can select as per your choice and start typing. Once typing is finished, you can see your typing report." : "यह टाइपिंग सॉफ्टवेयर आपको हिंदी टाइपिंग सीखने में मदद करता है। हमने हिंदी टाइपिंग का अभ्यास करने के लिए 10 पाठ बनाए हैं। प्रत्येक पाठ में 3-4 अक्षरों का अभ्यास होता है और प्रत्येक पाठ को 3-4 सत्रों में विभाजित किया जाता है ताकि आप प्रत्येक अक्षर को आसानी से याद कर सकें। पाठ 10 में हमारे पास लेखों का संग्रह है। आप अपनी पसंद के अनुसार चुन सकते हैं और टाइप करना शुरू कर सकते हैं। एक बार टाइपिंग पूरी कर लेने के बाद, आप अपनी टाइपिंग रिपोर्ट देख सकते हैं।";
        public static readonly string ABOUT_P2 = GlobalVariable.IsEnglishOn ? "We have also developed typing software in another language like PUNJABI, ENGLISH and Bangali." : "हमने पंजाबी, बंगाली और अंग्रेजी जैसी अन्य भाषाओं में टाइपिंग सॉफ्टवेयर भी विकसित किया है।";
        public static readonly string ABOUT_P3 = GlobalVariable.IsEnglishOn ? "We also developed software and website on order. If you want to create your own software, you can call or email us. Our contact information is given below." : "हम ऑर्डर पर सॉफ्टवेयर और वेबसाइट भी विकसित करते हैं। यदि आप अपना खुद का सॉफ्टवेयर बनाना चाहते हैं, तो आप कॉल या ईमेल कर सकते हैं। जानकारी नीचे दी गई है।";
        public static readonly string WB_TIME_OVER = GlobalVariable.IsEnglishOn ? "Your lesson time is over." : "आपका समय पूरा हो गया है।";
        public static readonly string WB_COMPLETE_LSN_TIME = GlobalVariable.IsEnglishOn ? "Your lesson has been completed" : "आपका चैप्टर खत्म हो गया है। ";
        /// <summary>
        /// The English text refers to YES and NO choices, so it assumes the dialog showing it
        /// offers those two buttons.
        /// </summary>
        public static readonly string WB_COMPLETE_LSN = GlobalVariable.IsEnglishOn ? "Congratulations, you have completed your chapter. (YES) if you want to go to the next chapter. (NO) if you want to restart." : "बधाई हो, आपने अपना अध्याय पूरा कर लिया है। (हाँ) यदि आप अगले पाठ पर जाना चाहते हैं। (नहीं) यदि आप पुनः आरंभ करना चाहते हैं।";
        public static readonly string WB_LAST_LSN = GlobalVariable.IsEnglishOn ? "This is first lesson you cannot go back more." : "यह पहला अध्याय है। आप आगे नहीं जा सकते। ";
        public static readonly string WB_STOP = GlobalVariable.IsEnglishOn ? "Pause" : "अध्याय को विराम दिया गया है ।";
        /// <summary>
        /// This is only the warning text. Nothing in this class detects the Caps Lock state.
        /// </summary>
        public static readonly string WB_CAPS_ON = GlobalVariable.IsEnglishOn ? "Please off the CapsLock" : "कृपया कैप्स लॉक बटन बंद करें। ";
        public static readonly string MW_LATEST_VERSON = GlobalVariable.IsEnglishOn ? "Download updated software " : "नए सॉफ्टवेयर डाउनलोड करने के लिए ";
        public static readonly string MW_CLICK_HERE = GlobalVariable.IsEnglishOn ? "Click here" : "यहां क्लिक करें";
        public static readonly string RPT_REPORT = GlobalVariable.IsEnglishOn ? "Report" : "रिपोर्ट";
        public static readonly string RPT_USER_NAME = GlobalVariable.IsEnglishOn ? "User Name :" : "उपयोगकर्ता नाम:";
        public static readonly string RPT_DATE = GlobalVariable.IsEnglishOn ? "Date :" : "तारीख :";
        public static readonly string RPT_COMPLETED = GlobalVariable.IsEnglishOn ? "Completed" : "पूरा कर लिया है";
        public static readonly string RPT_PURITY = GlobalVariable.IsEnglishOn ? "Correct" : "शुद्धता";
        public static readonly string RPT_TOTAL_WORDS = GlobalVariable.IsEnglishOn ? "Total Words" : "कुल शब्द :";
        public static readonly string RPT_TOTAL_BACKSPACE = GlobalVariable.IsEnglishOn ? "Backspace pressed " : "बैकस्पेस दबाया :";
        public static readonly string RPT_TIME = GlobalVariable.IsEnglishOn ? "Time :" : "समय :";
        public static readonly string RPT_TOTAL_TYPED_WORD = GlobalVariable.IsEnglishOn ? "Typed words" : "टाइप किए हुए शब्द :";
        public static readonly string RPT_SPEED = GlobalVariable.IsEnglishOn ? "Speed" : "गति";
        public static readonly string RPT_PRINT_DIALOG = GlobalVariable.IsEnglishOn ? "Print" : "रिपोर्ट प्रिंट करें ।";
        /// <summary>
        /// The registration messages come in success/error and title/body pairs. Each title and
        /// body pair is chosen by the same flag, so they always appear in the same language.
        /// </summary>
        public static readonly string REG_SUCCESS = GlobalVariable.IsEnglishOn ? "Congratulations ! Your software has been registered successfully." : "बधाई हो! आपका सॉफ़्टवेयर सफलतापूर्वक पंजीकृत हो गया है। ";
        public static readonly string REG_ERROR = GlobalVariable.IsEnglishOn ? "Your key is not working. Please contact to support team" : "आपकी पंजीकरण कुंजी काम नहीं कर रही है। कृपया सहायत टीम से संपर्क करें।";
        public static readonly string REG_ERROR_TITLE = GlobalVariable.IsEnglishOn ? "Something wrong" : "कुछ गलत।";
        public static readonly string REG_SUCCESS_TITLE = GlobalVariable.IsEnglishOn ? "Thank you" : "धन्यवाद। ";
        public static readonly string REG_NAME = GlobalVariable.IsEnglishOn ? "Registration" : "पंजीकरण";
        public static readonly string REG_I_HAVE_KEY = GlobalVariable.IsEnglishOn ? "I have key" : "मेरे पास पंजीकरण कुंजी है";
        public static readonly string REG_GET_KEY = GlobalVariable.IsEnglishOn ? "Get a key" : "कुंजी प्राप्त करें";
        public static readonly string REG_NOT_NOW = GlobalVariable.IsEnglishOn ? "FREE.." : "अभी नहीं...";
        /// <summary>
        /// The contact email is written out literally here, in `EMAIL`, and in
        /// `UPI_AFTER_PAYMENT_STEP`. A change of address has to be made in every one of those
        /// literals, in both language branches.
        /// </summary>
        public static readonly string REG_SHARE_INFO = GlobalVariable.IsEnglishOn ? "Please share your key and payment detail on : sales@softvendor.example" : "नीचे दिए गए ईमेल पर अपनी कुंजी और भुगतान विवरण साझा करें: sales @softvendor.example";
        public static readonly string REG_ONLINE = GlobalVariable.IsEnglishOn ? "Online Purchase" : "ऑनलाइन खरीदो";
        public static readonly string REG_UPI = GlobalVariable.IsEnglishOn ? "UPI Purchase" : "UPI के माध्यम से खरीदें";
        public static readonly string REG_BACK = GlobalVariable.IsEnglishOn ? "Back" : "बाहर";
        public static readonly string REG_ADD = GlobalVariable.IsEnglishOn ? "Add" : "जोड़ें";
        public static readonly string REG_FILL_KEY = GlobalVariable.IsEnglishOn ? "Fill your key" : "पंजीकृत कुंजी दर्ज";
        public static readonly string REG_FILL_UNIQE_KEY = GlobalVariable.IsEnglishOn ? "Put your unique key" : "पंजीकृत कुंजी भरें";
        /// <summary>
        /// The price appears as literal text here and again in `UPI_AMOUNT`, in both languages. No
        /// numeric constant ties them together, so they must be kept in sync by hand.
        /// </summary>
        public static readonly string REG_FIRST_PAGE_MSG = GlobalVariable.IsEnglishOn ? "If you want to get all lessons access and more essay, please purchase the software only in 299 rupees with lifetime validity on a single computer. Please call/Email us for more offers and discounts." : "यदि आप सभी पाठ का उपयोग और अधिक निबंध प्राप्त करना चाहते हैं। कृपया इस सॉफ़्टवेयर को केवल एक कंप्यूटर पर आजीवन वैधता के साथ 299 रुपये में खरीदे। कृपया अधिक ऑफ़र और छूट के लिए हमें कॉल / ईमेल करें।";
        public static readonly string REG_FIRST_PAGE_TOOLTIP = GlobalVariable.IsEnglishOn ? "Respect your mother tongue." : "मूल भाषा के साथ रहें ";
        /// <summary>
        /// The validation messages here only supply wording. The checks that decide when to show
        /// them are not part of this class.
        /// </summary>
        public static readonly string REG_MOBILE_NO_REQUIRED = GlobalVariable.IsEnglishOn ? "Mobile number is required." : "मोबाइल नंबर आवश्यक है ।";
        public static readonly string REG_EMAIL_FORMAT = GlobalVariable.IsEnglishOn ? "Pleae put correct email" : "कृपया सही ईमेल डालें ।";
        public static readonly string REG_MOBILE_FORMAT = GlobalVariable.IsEnglishOn ? "Please put correct mobile number." : "कृपया सही मोबाइल नं डालें ।";
        public static readonly string UPI_AMOUNT = GlobalVariable.IsEnglishOn ? "Price 299 Rupee only" : "केवल 299 रुपए में खरीदें";
        public static readonly string REG_MOBILE_NO_LABLE = GlobalVariable.IsEnglishOn ? "Mobile No." : "मोबाइल नं.";
        public static readonly string REG_EMAIL_LABEL = GlobalVariable.IsEnglishOn ? "E-mail" : "ईमेल";
        public static readonly string REG_GO_BTN = GlobalVariable.IsEnglishOn ? "Next" : "आगे बढ़े";
        public static readonly string REG_FIRSTTIME_TITLE = GlobalVariable.IsEnglishOn ? "Only first time you have to fill" : "पहली बार भरें";
        public static readonly string WB_RESTART_BTN = GlobalVariable.IsEnglishOn ? "Restart" : "पुनर्प्रारंभ करें";
        public static readonly string WB_START_BTN = GlobalVariable.IsEnglishOn ? "Start" : "प्रारंभ";
        public static readonly string WB_STOP_BTN = GlobalVariable.IsEnglishOn ? "Stop" : "रुकें";
        public static readonly string WB_PRESS_SPACE = GlobalVariable.IsEnglishOn ? "Press Space to Start Typing." : "टाइपिंग शुरू करने के लिए स्पेस बटन दबाएं।";
        public static readonly string LSN_ESSAY_NAME_VALIDATION = GlobalVariable.IsEnglishOn ? "Essay content cannot left blank.\n" : " निबंध की सामग्री को खाली नहीं छोड़ सकते। \n";
        public static readonly string LSN_ESSAY_CONTENT_VALIDATION = GlobalVariable.IsEnglishOn ? "Essay name cannot left blank" : "निबंध का नाम खाली नहीं छोड़ सकते। ";
        /// <summary>
        /// The 150-word figure exists only as text in both branches and is not linked to any
        /// numeric field in this class.
        /// </summary>
        public static readonly string LSN_ESSAY_LENGTH_VALIDATION = GlobalVariable.IsEnglishOn ? "Essay content should be longer than 150 words." : "निबंध की लंबाई 150 से अधिक शब्दों की होनी चाहिए। ";
        public static readonly string LSN_ESSAY_SAVE_MSG = GlobalVariable.IsEnglishOn ? "Essay has been successfully added." : "निबंध सफलतापूर्वक दर्ज किया गया है।";
        public static readonly string LSN_ESSAY_UPDATE_MSG = GlobalVariable.IsEnglishOn ? "Essay has been successfully updated." : "निबंध को सफलतापूर्वक अपडेट किया गया है।";
        public static readonly string LSN_ESSAY_DELETE_CONFIRMATION = GlobalVariable.IsEnglishOn ? "Are you want to remove this essay." : "क्या आप इस निबंध को हटाना चाहते हैं?";
        public static readonly string LSN_ESSAY_DELETE_MSG = GlobalVariable.IsEnglishOn ? "Essay has been successfully removed." : "निबंध सफलतापूर्वक हटा दिया गया है।";
        public static readonly string LSN_ESSAY_UPDATE_BTN = GlobalVariable.IsEnglishOn ? "Update" : "अपडेट";
        public static readonly string LSN_SELECT_ESSAY = GlobalVariable.IsEnglishOn ? "Please choose essay" : "कृपया निबंध का चयन करें। ";
        public static readonly string LSN_SELECT_TIME = GlobalVariable.IsEnglishOn ? "Please choose time" : "कृपया समय का चयन करें। ";
        public static readonly string LSN_DELETE_BTN = GlobalVariable.IsEnglishOn ? "Remove the essay" : "निबंध को हटा दें";
        public static readonly string LSN_ADD_BTN = GlobalVariable.IsEnglishOn ? "Add essay" : "निबंध शामिल करें";
        public static readonly string LSN_ESSAY_CONTENT = GlobalVariable.IsEnglishOn ? "Essay content" : "निबंध की सामग्री :";
        public static readonly string LSN_ESSAY_NAME = GlobalVariable.IsEnglishOn ? "Essay name" : "निबंध का नाम :";
        public static readonly string LSN_NEW_ESSAY_LABEL = GlobalVariable.IsEnglishOn ? "Add new essay." : "एक नया निबंध जोड़ें ।";
        public static readonly string LSN_NEW_ESSAY_CHECKBOX = GlobalVariable.IsEnglishOn ? "Add new essay" : "नया निबंध जोड़ें ।";
        /// <summary>
        /// Unlike most Hindi variants, this English variant ends in a trailing space. Any layout
        /// that relies on that spacing differs between the two modes.
        /// </summary>
        public static readonly string LSN_ESSAY_HEADER =GlobalVariable.IsEnglishOn ? "Select your essay and time " : "अपना निबंध और समय चुनें ।";
        public static readonly string LSN_ESSAY_PURCHASE_ToolTip = GlobalVariable.IsEnglishOn ? "(Buy)" : "(खरीदें)";
        public static readonly string LSN_ESSAY_EXIST_MSG =GlobalVariable.IsEnglishOn ? "you cannot update or remove pre-exist essay." : "आप पहले से मौजूद निबंध को अपडेट या डिलीट नहीं कर सकते। ";
        public static readonly string LSN_ESSAY_SELECT_CHECKBOX = GlobalVariable.IsEnglishOn ? "If you would like to update this story, Then please click on the [Add new stories] checkbox." : "अगर आप इस निबंध को अपडेट करना चाहते हैं तो चेक बॉक्स पर क्लिक करें [नया निबंध जोड़ें]।";
        /// <summary>
        /// This is a nested conditional. The outer test chooses the unit word ("Min" or "मिनट"),
        /// and the inner test falls back to "5" when `CharTime` is null or empty. For example,
        /// English mode with `CharTime` "10" gives "10 Min", and a null `CharTime` gives "5 Min". A
        /// whitespace-only value is not empty, so " " gives "  Min".
        /// </summary>
        public static readonly string LSN_CHAR_TIME = GlobalVariable.IsEnglishOn ? string.IsNullOrEmpty(GlobalVariable.CharTime) ? "5 Min" : GlobalVariable.CharTime + " Min" : string.IsNullOrEmpty(GlobalVariable.CharTime) ? "5 मिनट" : GlobalVariable.CharTime + " मिनट";
        /// <summary>
        /// This follows the same nested pattern as `LSN_CHAR_TIME` but reads `WordTime`. The stored
        /// value is used as text and is never parsed or range-checked here.
        /// </summary>
        public static readonly string LSN_WORD_TIME = GlobalVariable.IsEnglishOn ? string.IsNullOrEmpty(GlobalVariable.WordTime) ? "5 Min" : GlobalVariable.WordTime + " Min" : string.IsNullOrEmpty(GlobalVariable.WordTime) ? "5 मिनट" : GlobalVariable.WordTime + " मिनट";
        /// <summary>
        /// This also follows the same pattern, reading `EssayTime`. The default of 5 is hard-coded
        /// separately in each of the four result literals of these three fields.
        /// </summary>
        public static readonly string LSN_ESSAY_TIME = GlobalVariable.IsEnglishOn ? string.IsNullOrEmpty(GlobalVariable.EssayTime) ? "5 Min" : GlobalVariable.EssayTime + " Min" : string.IsNullOrEmpty(GlobalVariable.EssayTime) ? "5 मिनट" : GlobalVariable.EssayTime + " मिनट";
        /// <summary>
        /// The paragraph embeds both contact phone numbers as literal text. They duplicate the
        /// numbers in `TELRALIN_NO` and `QUARARO_NO` and must be updated alongside them.
        /// </summary>
        public static readonly string UPI_INFO_1 =GlobalVariable.IsEnglishOn ? "The UPI process is a bit slower than online (because we have to do everything ourselves) it can take up to 24 hours. If you do not want to make an online payment or above options are not available, you can call us to find out other options. +91-90000-00001, 90000-00002 " : "UPI की प्रक्रिया ऑनलाइन की तुलना में थोड़ी धीमी चलती है (क्योंकि यह सब कुछ हमें खुद करना होगा ) इसमें 24 घंटे तक का समय लग सकता है।  यदि आप ऑनलाइन भुगतान नहीं करना चाहते हैं और ऊपर दिए गए विकल्प उपलब्ध नहीं हैं, तो आप हमें कॉल कर सकते हैं और अधिक जानकारी प्राप्त कर सकते हैं। +91-90000-00001, 90000-00002 ";
        public static readonly string UPI_CONFIRMATION = GlobalVariable.IsEnglishOn ? "If you completed the payment, please share the below information." : "यदि आपने यूपीआई के माध्यम से खरीदा है, तो नीचे दी गई जानकारी साझा करें। ";
        public static readonly string UPI_AFTER_PAYMENT_STEP = GlobalVariable.IsEnglishOn ? "Please share the payment screenshot to these emails sales@softvendor.example / help@softvendor.example. We will approve your request shortly" : "कृपया अपने भुगतान स्क्रीन शॉट और ऊपर दी गई बॉक्स जानकारी साझा करें जो हरे रंग में उपलब्ध है. sales@softvendor.example / help@softvendor.example साझा करें । हम आपको जल्द ही ईमेल करेंगे ।";
        public static readonly string SETTING_WORDS_PRACTICE_TIME = GlobalVariable.IsEnglishOn ? "Word practice Time" : "शब्द अभ्यास समय";
        public static readonly string SETTING_CHAR_PRACTICE_TIME = GlobalVariable.IsEnglishOn ? "Character practice Time" : "अक्षर अभ्यास समय";
        public static readonly string SETTING_ESSAY_PRACTICE_TIME = GlobalVariable.IsEnglishOn ? "Eassy practice time" : "निबंध अभ्यास समय";
        /// <summary>
        /// This message matches how the class behaves. Language and practice-time settings are read
        /// only during type initialization, so a saved change appears in these strings only after
        /// the process starts again and the initializers run with the new values.
        /// </summary>
        public static readonly string SETTING_SAVED_MSG = GlobalVariable.IsEnglishOn ? "Changes has been saved.Please restart to reflect changes." : "परिवर्तन पूरा हुआ। कृपया परिवर्तनों को देखने के लिए सॉफ़्टवेयर को पुनरारंभ करें।";
        /// <summary>
        /// Both branches are short, standalone sentences and can be shown as a complete message
        /// without surrounding text.
        /// </summary>
        public static readonly string REG_INTERNET_REQUIRED = GlobalVariable.IsEnglishOn ? "The internet is Mandatory" : "इंटरनेट अनिवार्य है।";
        public static readonly string REG_SAVE = GlobalVariable.IsEnglishOn ? "Save" : "सहेजें";
        public static readonly string REG_SAVE_MESSAGE = GlobalVariable.IsEnglishOn ? "Your information has been saved.Please contact to the support team for activativation." : "आपकी जानकारी को सुरक्षित कर लिया गया है। सॉफ़्टवेयर को पूरी तरह से चलाने के लिए कृपया सहायता टीम से संपर्क करें।";
        public static readonly string REG_NAME_REQUIRED = GlobalVariable.IsEnglishOn ? "Name is mandatory" : "नाम अनिवार्य है ।";
        /// <summary>
        /// The product title switches script with the language flag, unlike the related const
        /// strings near the top, which stay fixed.
        /// </summary>
        public static readonly string TM_NAME = GlobalVariable.IsEnglishOn ? "Hindi TorvaLio" : "हिंदी टाइपिंग मास्टर";
        /// <summary>
        /// In Hindi mode this value ends with a trailing space, so a caller that adds a name after
        /// it gets a gap in Hindi but not in English.
        /// </summary>
        public static readonly string SIN_WELCOME = GlobalVariable.IsEnglishOn ? "Welcome" : "स्वागत हे ";
    }
}
