/*
 * Unit tests for the EVMEVO base classes. They cover paper loading with and without a user,
 * loading and scoring choice questions, the recite-mode page, zip extraction, user statistics, and
 * JsonObject reading and editing. xUnit builds a new instance for each test, so the constructor
 * rebuilds the database every time. Every test therefore starts from the rows TestDb.Create puts
 * in, such as the 2024-09-01 paper, paper P1 and its questions.
 */
using System;
using System.IO;
using System.Linq;
using EVMEVO.BaseClass;
using EVMEVO.Subject;
using Xunit;

namespace EVMEVO.Tests
{
    public class BaseClassTests
    {
        public BaseClassTests() { TestDb.Create(); }

        [Fact]
        public void PapersLoadWithAndWithoutUser()
        {
            var subject = new R2Office();
            // The subject has these figures before any load. Its Duration of 7200 shows as 120分钟
            // on the exam confirm page, which is 7200 / 60 = 120, so the unit is seconds.
            Assert.Equal(7200, subject.Duration);
            Assert.Equal(3, subject.ChoisesCount);
            // With no UserGUID set, ReInit lists the one free paper, and that paper also counts as
            // new.
            subject.ReInit();
            Assert.Equal(1, subject.PaperCount);
            Assert.Equal(1, subject.NewPaperCount);
            Assert.Equal("2024-09-01", subject.Papers[0].Name);
            Assert.True(subject.Papers[0].IsFree);

            // A phone number with no user row makes ReInit find no papers. Once
            // SQLiteUser.UpdateOrInsert stores that user, the next ReInit lists paper P1.
            subject.UserGUID = "13800000000";
            subject.ReInit();
            Assert.Equal(0, subject.PaperCount);
            SQLiteUser.UpdateOrInsert("token", "张三", "13800000000");
            subject.ReInit();
            Assert.Equal("P1", subject.Papers[0].GUID);
        }

        [Fact]
        public void ChoiceQuestionsLoadAndScore()
        {
            var subject = new R2Office();
            subject.ReInit();
            CPaper paper = subject.Papers[0];
            paper.InitQuestion();
            paper.GetQuestions();
            // Questions are picked by Index rather than list position. Index 21 is an operation
            // question whose answer is a file.
            CQuestion q1 = paper.Questions.First(q => q.Index == 1);
            Assert.Equal("计算机中数据的最小单位是", q1.Title);
            Assert.Equal(4, q1.Items.Length);
            Assert.Equal("A", q1.Answer);
            Assert.Equal("D", paper.Questions.First(q => q.Index == 2).Answer);
            Assert.Equal("Word.docx", paper.Questions.First(q => q.Index == 21).AnswerFileName);

            // " a " still scores 1 against answer A, so the check ignores case and outer spaces. C
            // against D scores 0, so the exam score is 1 + 0 = 1.
            q1.UserAnswer = " a ";
            paper.Questions.First(q => q.Index == 2).UserAnswer = "C";
            Assert.Equal(1f, q1.UserScore);
            Assert.Equal(1f, new CExam { Paper = paper }.Score);
        }

        [Fact]
        public void ReciteModePagesMarkTheRightOption()
        {
            // Adds an option with text 9 to question 2 of P1. With the four options already there
            // it gets the letter E, and in recite mode it becomes the answer and is marked
            // selected.
            TestDb.Exec("insert into Question2Item values('P1', '9', 2, 1);");
            var subject = new R2Office();
            subject.ReInit();
            CPaper paper = subject.Papers[0];
            paper.InitQuestion();
            // ReciteMode is static and shared by every test. The finally block turns it off even
            // if GetQuestions throws.
            EVMEVO.BaseClass.Environment.ReciteMode = true;
            try { paper.GetQuestions(); }
            finally { EVMEVO.BaseClass.Environment.ReciteMode = false; }
            CQuestion q2 = paper.Questions.First(q => q.Index == 2);
            Assert.Equal("E", q2.Answer);
            // HTMLPath is a page written to disk. The answer's TABLE carries class selected, while
            // other options such as A carry none.
            string page = File.ReadAllText(q2.HTMLPath);
            Assert.Contains("<TABLE letter=\"E\" class=\"selected\"><TR><TD class=\"content\">9</TD>", page);
            Assert.Contains("<TABLE letter=\"A\"><TR>", page);
        }

        [Fact]
        public void UnZipKeepsEntriesInsideTheTargetFolder()
        {
            // A new GUID folder keeps each run's files apart.
            string dir = Path.Combine(Path.GetTempPath(), "evmevo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string zip = Path.Combine(dir, "Word.docx");
            using (var archive = System.IO.Compression.ZipFile.Open(zip, System.IO.Compression.ZipArchiveMode.Create))
            {
                archive.CreateEntry("word/document.xml");
                // This entry climbs out of the target with ../. UnZip must still succeed, yet
                // evil.txt must never land beside out.
                archive.CreateEntry("../evil.txt");
            }
            Assert.True(Utility.UnZip(zip, Path.Combine(dir, "out"), out string err));
            Assert.True(File.Exists(Path.Combine(dir, "out", "word", "document.xml")));
            Assert.False(File.Exists(Path.Combine(dir, "evil.txt")));
        }

        [Fact]
        public void UserStatisticsRecordThenRead()
        {
            // u1's two scores give max 95 and average (85 + 95) / 2 = 90. u2's 10 stays out of
            // both.
            UserStatistics.Record(UserStatisticsType.Score, "u1", "85");
            UserStatistics.Record(UserStatisticsType.Score, "u1", "95");
            UserStatistics.Record(UserStatisticsType.Score, "u2", "10");
            UserStatistics.Record(UserStatisticsType.ModuleExamStart, "u1", "");
            UserStatistics.Record(UserStatisticsType.ModuleExamEnd, "u1", "");
            Assert.Equal(95, UserStatistics.GetMaxScore("u1"));
            Assert.Equal(90f, UserStatistics.GetAvgScore("u1"));
            Assert.Equal("0", SQLite.QueryOne("select val from userstate where status = 9"));

            // Links Q1 to tag 数据表示, then adds two status-4 rows and one status-5 row for u1. The
            // tag's practice count is 2, matching the status-4 rows.
            TestDb.Exec("insert into questionlink values('Q1','T1'); insert into answertag values('T1','数据表示');"
                + "insert into userstate(status,guid,userguid,val) values(4,'Q1','u1',10), (4,'Q1','u1',10), (5,'Q1','u1',10);");
            Assert.Equal(2, UserStatistics.GetTagsPractiseCount("u1")["数据表示"]);
            Assert.True(UserStatistics.GetTagsAccuracy("u1").ContainsKey("数据表示"));

            // Clearing is per user: u1's max falls to 0 while u2 keeps 10.
            Assert.True(UserStatistics.ClearStatistics("u1"));
            Assert.Equal(0, UserStatistics.GetMaxScore("u1"));
            Assert.Equal(10, UserStatistics.GetMaxScore("u2"));
        }

        [Fact]
        public void JsonReads()
        {
            // Values come back as text by key. Indexing a nested object by position 0 gives its
            // first value.
            var json = new JsonObject("{\"code\":0,\"msg\":\"\",\"data\":{\"userName\":\"张三\",\"avatar\":\"http://a/b.png\"}}");
            Assert.Equal("0", json.GetValue("code"));
            Assert.Equal("张三", json.GetJson("data").GetValue("userName"));
            Assert.Equal("张三", json.GetJson("data")[0]);
            var list = new JsonObject("[{\"FileName\":\"a.exe\",\"Version\":\"1.0.0.0\"},{\"FileName\":\"b.dll\",\"Version\":\"2.0\"}]").GetCollection();
            Assert.Equal(2, list.Count);
            Assert.Equal("2.0", list[1].GetValue("Version"));
            // Braces, an escaped quote and a comma inside a string stay in its item.
            list = new JsonObject("[{\"t\":\"a}b\\\",c\"},{\"t\":\"d\"}]").GetCollection();
            Assert.Equal(2, list.Count);
            Assert.Equal("d", list[1].GetValue("t"));
        }

        [Fact]
        public void JsonEdits()
        {
            // The key "a" is also an earlier value; quoted values with commas keep their quotes.
            var json = new JsonObject("{\"x\":\"a\",\"a\":\"b\"}");
            // The indexer must replace the value of key a and not the earlier value "a" of x. Add
            // appends the new pair after the last one.
            json["a"] = "\"p,q\"";
            json.Add("c", "\"r,s\"");
            Assert.Equal("{\"x\":\"a\",\"a\":\"p,q\",\"c\":\"r,s\"}", json.ToString());
            // Remove drops the pair together with its separating comma.
            json.Remove("a");
            Assert.Equal("{\"x\":\"a\",\"c\":\"r,s\"}", json.ToString());

            // Add with a JsonObject appends it as an unkeyed item. Raw values such as 1 and v are
            // written without quotes.
            var pair = new JsonObject();
            pair.Add("a", "1");
            pair.Add(new JsonObject("{\"b\":2}"));
            Assert.Equal("{\"a\":1,{\"b\":2}}", pair.ToString());
            // A bare pair without braces becomes an empty string once its only key is removed. Add
            // on an array appends a new object item.
            pair = new JsonObject("\"a\":1");
            pair.Remove("a");
            Assert.Equal("", pair.ToString());
            var array = new JsonObject("[1,2]");
            array.Add("k", "v");
            Assert.Equal("[1,2,{\"k\":v}]", array.ToString());
        }
    }
}
