/*
 * Unit tests for helpers that need no database: typing speed and time, Levenshtein accuracy and
 * similarity, lesson selection and access, day differences, enum parsing, the custom encoding,
 * finger lookup, wrong-key reporting and the default interface texts. Several tests set static
 * state on LessonList and TypingReport, which the assembly-wide switch-off of parallel runs keeps
 * from clashing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TorvaLio.Core;
using TorvaLio.utility;
using Xunit;

namespace TorvaLio.Tests
{
    public class FiguresAndHelpersTests
    {
        [Fact]
        public void SpeedCountsFiveCharactersAWordOnceEnoughIsTyped()
        {
            // 30 characters in a minute is too little, so Speed returns an empty string; 100
            // characters are 20 five-character words, and over 2 minutes that gives 10.
            Assert.Equal("", CommonMethod.Speed(TimeSpan.FromMinutes(1), 30));
            Assert.Equal("10", CommonMethod.Speed(TimeSpan.FromMinutes(2), 100));
            // Seconds become a fraction of a minute: 2:30 is 2.5.
            Assert.Equal(2.5, CommonMethod.timeInDouble(new TimeSpan(0, 2, 30)));
        }

        [Fact]
        public void AccuracyByLevenshteinIsAPercentageAndSimilarityAFraction()
        {
            // One changed letter out of four costs a quarter, giving 75, and the same pair gives
            // similarity 0.75 below.
            Assert.Equal(75, "abcd".CalculateAccuracyUsingLevenshtein("abed"));
            // Case and outer spaces don't count; nothing alike gives 0.
            Assert.Equal(100, " ABCD ".CalculateAccuracyUsingLevenshtein("abcd"));
            Assert.Equal(0, "abcd".CalculateAccuracyUsingLevenshtein("wxyz"));
            Assert.Equal(0.75, GlobalExtensionMethod.CalculateSimilarity("abcd", "abed"));
            // Two empty strings count as fully alike, 1.0.
            Assert.Equal(1.0, GlobalExtensionMethod.CalculateSimilarity("", ""));
        }

        [Fact]
        public void SetNewSelectedLessonIdPicksByFirstEssayIdAndAccessStopsATrialThere()
        {
            // Two chapters and one essay; FirstEssayId 44 lies between the chapter IDs and the
            // essay ID, so it splits the access check.
            LessonList.Lessons = new List<LessonsData> { new LessonsData { ID = 1, Chapter = "1.1", ContentType = "C" }, new LessonsData { ID = 2, Chapter = "1.2", ContentType = "W" } };
            LessonList.EssayLessons = new List<LessonsData> { new LessonsData { ID = 50, Chapter = "", ContentType = "P" } };
            LessonList.FirstEssayId = 44;
            // Set nonzero to show that choosing a lesson resets it.
            TypingReport.TotalWordTyped = 12;

            LessonList.SetNewSelectedLessonID = 2;
            Assert.Equal(2, LessonList.SelectedLesson.ID);
            Assert.True(LessonList.IsWordsContentType);
            Assert.True(LessonList.HasLessonAccess);
            Assert.Equal(0, TypingReport.TotalWordTyped);

            // ID 50 is found in the essay list, so the essay becomes the selection.
            LessonList.SetNewSelectedLessonID = 50;
            Assert.True(LessonList.IsEssayLesson);
            // A trial user has no access past FirstEssayId.
            Assert.False(LessonList.HasLessonAccess);

            // ID 3 matches neither list, so the selection stays at ID 50.
            LessonList.SetNewSelectedLessonID = 3;
            Assert.Equal(50, LessonList.SelectedLesson.ID);
        }

        [Fact]
        public void DayDifferencesTakeDdMMyyyyAndRefuseAnyOtherForm()
        {
            // Both strings are eight-digit ddMMyyyy and the two days are 30 apart; any other form
            // throws ArgumentException.
            Assert.Equal(30, "01012026".GetDifferenceInDays("31012026"));
            Assert.Throws<ArgumentException>(() => "2026-01-01".GetDifferenceInDays("31012026"));
        }

        [Fact]
        public void EnumHelpersConvertAnyCaseAndThrowOnAnUnknownName()
        {
            // Matching ignores case, but a name that is not a member throws KeyNotFoundException
            // instead of giving a default.
            Assert.Equal(AllSetting.OnEnglishUI, EnumHelpers<AllSetting>.Convert("onenglishui"));
            Assert.Throws<KeyNotFoundException>(() => EnumHelpers<AllSetting>.Convert("EnglishUI"));
        }

        [Fact]
        public void CustomDecodeUndoesCustomEncode()
        {
            // CustomDecode takes the encoded Base64 back to the original text itself, not just to
            // the Base64.
            string encoded = Convert.ToBase64String(Encoding.UTF8.GetBytes("हिंदी टाइपिंग 2026"));

            Assert.NotEqual(encoded, encoded.CustomEncode(Constant.replacer));
            Assert.Equal("हिंदी टाइपिंग 2026", encoded.CustomEncode(Constant.replacer).CustomDecode(Constant.replacer));
        }

        [Fact]
        public void HasFingerMatchesTheExactKeyName()
        {
            // Key names are compared exactly, so lowercase "q" misses "Q".
            var hasFinger = new Delegates().hasFinger;

            Assert.True(hasFinger(new[] { "D1", "Q", "LeftShift" }, "Q"));
            Assert.False(hasFinger(new[] { "D1", "Q", "LeftShift" }, "q"));
        }

        [Fact]
        public void AWrongSpaceIsReportedAsTheWordSpace()
        {
            // WrongCharList is static; clearing it lets Single see only this call.
            TypingReport.WrongCharList.Clear();

            // The pressed character comes first, then the required one.
            TypingReport.WrongChar(" ", "क");

            var wrong = TypingReport.WrongCharList.Single();
            Assert.Equal("space", wrong.PressedChar);
            Assert.Equal("क", wrong.RequiredChar);
        }

        [Fact]
        public void ConsTextsAreHindiByDefaultAndTheLessonTimeStartsWithItsMinutes()
        {
            // With no LanguageContent loaded, Cons gives the Hindi texts.
            Assert.Equal("बाहर", Cons.EXIT_BTN);
            Assert.Equal("अध्याय 1", Cons.TAB_LESSON1);
            // Lessons.Label_MouseDown reads the minutes from a LessonLabel's LTime.
            Assert.Equal(5, Convert.ToInt32(Cons.LSN_CHAR_TIME.Split(' ').First()));
        }
    }
}
