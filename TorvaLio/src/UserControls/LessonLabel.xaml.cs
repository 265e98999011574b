using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using TorvaLio.Core;
using TorvaLio.utility;

namespace TorvaLio.UserControls
{
    /// <summary>
    /// One chapter on the Lessons page: its completed mark, its name and its practice time. The
    /// Uid holds the chapter, such as "1.1".
    /// </summary>
    public partial class LessonLabel : UserControl
    {
        public LessonLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Name of the chapter
        /// </summary>
        public string LName
        {
            get { return TxtName.Text; }
            set { TxtName.Text = value; }
        }

        /// <summary>
        /// Mark shown before the name, "◉" for a completed chapter
        /// </summary>
        public string LIcon
        {
            get { return TxtIcon.Text; }
            set { TxtIcon.Text = value; }
        }

        /// <summary>
        /// Colour of the icon, name and time
        /// </summary>
        public Brush CustomForeground
        {
            get { return Foreground; }
            set { Foreground = value; }
        }

        /// <summary>
        /// Practice time of the chapter's kind, such as "5 Min": a character drill, a word drill or
        /// a paragraph, the same mapping as WorkbookDTO.LoadSelectedLesson.
        /// </summary>
        public string LTime
        {
            get
            {
                switch (LessonList.Lessons.FirstOrDefault(o => o.Chapter == Uid)?.ContentType)
                {
                    case "C":
                        return Cons.LSN_CHAR_TIME;
                    case "P":
                        return Cons.LSN_ESSAY_TIME;
                    default:
                        return Cons.LSN_WORD_TIME;
                }
            }
        }

        private void LessonLabel_Loaded(object sender, RoutedEventArgs e)
        {
            TxtTime.Text = LTime;
        }
    }
}
