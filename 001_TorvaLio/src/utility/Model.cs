using System.Collections.Generic;

namespace TorvaLio.utility
{
    /// <summary>
    /// One row of the Lessons table. Lesson 10 marks a user story, not a built-in lesson.
    /// </summary>
    public class LessonsData
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public int Lesson { get; set; }

        public string Chapter { get; set; }

        public string Content { get; set; }

        public int TotalTime { get; set; }
    }

    public class UserDetail
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public string Completed { get; set; }
    }

    public class SystemInfo
    {
        public int ID { get; set; }

        public string SystemKey { get; set; }

        public string UserKey { get; set; }
    }

    /// <summary>
    /// Filled by Database.ReadData, which appends without clearing first.
    /// </summary>
    public static class LessonList
    {
        public static List<LessonsData> Lessons { get; set; } = new List<LessonsData>();
    }
}
