/*
 * Loads the first paper of the R2Office subject from a fresh example database and checks its
 * questions, their types and scores, and how office questions are graded from an answer file.
 * Before each test the constructor runs ReInit, InitQuestion and GetQuestions, in that order.
 * Grading reads the static Environment.BaseFolder, which each grading test sets itself. The
 * assembly-wide setting in TestDb.cs turns off parallel runs, so tests do not overlap on it.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using EVMEVO.BaseClass;
using EVMEVO.Subject;
using Xunit;

namespace EVMEVO.Tests
{
    public class SubjectTests
    {
        readonly CPaper paper;

        public SubjectTests()
        {
            TestDb.Create();
            var subject = new R2Office();
            subject.ReInit();
            paper = subject.Papers[0];
            paper.InitQuestion();
            paper.GetQuestions();
        }

        [Fact]
        public void PaperHoldsChoiceAndOfficeQuestions()
        {
            Assert.Equal(new[] { 1, 2, 3, 21, 22, 23 }, paper.Questions.Select(q => q.Index));
            Assert.Equal(new[] { QuestionType.Choises, QuestionType.WordOper, QuestionType.ExcelOper, QuestionType.PPTOper }, paper.Questions.Select(q => q.Type).Distinct().ToArray());
            Assert.Equal(83f, paper.TotalScore);
            var types = paper.GetQuestionType();
            Assert.Equal(4, types.Count);
            // The test expects types[0] to be the choice type, followed by the Word, Excel and
            // PowerPoint operation types in that order.
            Assert.Equal(3f, types[0].Score);
            Assert.Equal(new[] { "Microsoft Word", "Microsoft Excel", "Microsoft PowerPoint" }, types.Skip(1).Select(t => t.AppName));
            Assert.Equal("EXCEL.EXE", types[2].ExeName);
        }

        [Fact]
        public void OfficeQuestionWithoutAnswerFileScoresZeroWithTips()
        {
            // The test never creates this folder, so no answer file exists.
            EVMEVO.BaseClass.Environment.BaseFolder = Path.Combine(Path.GetTempPath(), "evmevo-none");
            var word = (R2OfficeQuestion)paper.Questions.First(q => q.Type == QuestionType.WordOper);
            // With no answer file, the test expects a zero score and the added rule's ErrTips
            // listed as the only tip.
            word.Rules.Add(new Rule { ErrTips = "标题未设置为黑体", ErrDesc = "标题字体" });
            Assert.Equal(0f, word.UserScore);
            Assert.Equal(new object[] { "标题未设置为黑体" }, word.ErrTips.ToArray());
        }

        [Fact]
        public void RulesGradeTheAnswerFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "evmevo-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            EVMEVO.BaseClass.Environment.BaseFolder = folder;
            // A .docx is a zip archive. This one holds only word/document.xml, with the text "42"
            // that the Text rules compare against.
            using (var zip = ZipFile.Open(Path.Combine(folder, "Word.docx"), ZipArchiveMode.Create))
            using (var w = new StreamWriter(zip.CreateEntry("word/document.xml").Open()))
                w.Write("42");
            var word = (R2OfficeQuestion)paper.Questions.First(q => q.Type == QuestionType.WordOper);
            Assert.EndsWith("Word.docx", word.UserAnswer);
            // Text builds a rule over word/document.xml with empty Tag and TagsWhat, using the
            // predicate's name as its tip so that failed rules can be told apart.
            Rule Text(Predicates p, string v1, float score, string v2 = "") =>
                new Rule { Folder = "word", XMLFile = "document.xml", Tag = "", TagsWhat = "", Predicate = p, Value1 = v1, Value2 = v2, Score = score, ErrTips = p.ToString() };
            // Passing rules score powers of two and failing ones score 100, so the total shows
            // exactly which rules passed.
            word.Rules.AddRange(new[] {
                Text(Predicates.Equal, "42", 1), Text(Predicates.NotEqual, "42", 100),
                Text(Predicates.LessThan, "50", 2), Text(Predicates.GreaterThan, "50", 100),
                Text(Predicates.Between, "40", 4, "45"), Text(Predicates.NotBetween, "40", 100, "45"),
                Text(Predicates.Contain, "4", 8),
                new Rule { Folder = "word", Predicate = Predicates.ContainFile, Value1 = "*.xml", Score = 16 },
                new Rule { Folder = "word", Predicate = Predicates.NotContainFile, Value1 = "*.xml", Score = 100, ErrTips = "NotContainFile" },
            });
            // Traced for "42": Equal 42 gives 1, LessThan 50 gives 2, Between 40 and 45 gives 4,
            // Contain "4" gives 8 and ContainFile *.xml gives 16, for a total of 31. The four
            // opposite rules fail and list their tips in rule order.
            Assert.Equal(31f, word.UserScore);
            Assert.Equal(new object[] { "NotEqual", "GreaterThan", "NotBetween", "NotContainFile" }, word.ErrTips.ToArray());
        }
    }
}
