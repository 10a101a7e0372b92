/*
 * Defines the VB, C and office exam subjects, plus a list of comparison predicates. Each subject's
 * ReInit loads papers through GetPapers with its own paper type. The VB and C papers build a fixed
 * question list: one choice question per Subject.ChoisesCount, then operation questions numbered
 * from 41. They label the base question-type list with an application name. They load questions by
 * calling GetDBQuestions, then passing each question's Index and Type to a per-type GetQuestion
 * switch.
 */
using System;
using System.Collections.Generic;
using EVMEVO.BaseClass;
namespace EVMEVO.Subject
{
	/// <summary>
	/// Backed by int; NULL is listed first, so it has the value 0 and is the default for an
	/// uninitialised field of this type.
	/// </summary>
	public enum Predicates : int
	{
		NULL,
		Equal,
		NotEqual,
		LessThan,
		GreaterThan,
		LessEqual,
		GreaterEqual,
		Between,
		NotBetween,
		Contain,
		NotContain,
		ContainFile,
		NotContainFile,
	}

	public class R2Office : EVMEVO.BaseClass.Subject
	{
		public R2Office() : base(SubjectType.R2Office)
		{
		}

		public override void ReInit()
		{
			// The type argument decides which paper class is built for this subject.
			GetPapers<R2OfficePaper>();
		}
	}

	public class VisualBasicSubject : EVMEVO.BaseClass.Subject
	{
        public VisualBasicSubject() : base(SubjectType.R2VB)
        {
        }

        public override void ReInit()
        {
            GetPapers<R2VBPaper>();
        }

    }

    internal class R2VBPaper : CPaper
    {
        public R2VBPaper(EVMEVO.BaseClass.Subject subject, string name, string guid, int count, string time, float score, bool isFree, string _O1id)
            : base(subject, name, guid, count, time, score, isFree, _O1id)
        {
        }

        public override void InitQuestion()
        {
            // Clearing first keeps a repeated call from appending a second full set of questions.
            Questions.Clear();

            // Choice questions are numbered from 1 and share Subject.ChoisesScore; with a count of
            // 40 they fill indices 1 to 40.
            for (int i = 0; i < Subject.ChoisesCount; i++)
            {
                Questions.Add(
                    new R2VBQuestion(
                        i + 1,
                        QuestionType.NULL,
                        Subject.ChoisesScore));
            }

            // The operation questions always start at index 41, whatever ChoisesCount is. Their
            // scores are 9+9+12+12+18 = 60.
            Questions.Add(
                new R2VBQuestion(41, QuestionType.BasicOper, 9));
            Questions.Add(
                new R2VBQuestion(42, QuestionType.BasicOper, 9));
            Questions.Add(
                new R2VBQuestion(43, QuestionType.SimpleApply, 12));
            Questions.Add(
                new R2VBQuestion(44, QuestionType.SimpleApply, 12));
            Questions.Add(
                new R2VBQuestion(45, QuestionType.MultipleApply, 18));            
        }

        public override List<QuestionType2Score> GetQuestionType()
        {
            // Entries 1 to 3 are overwritten and entry 0 is left as the base returned it. The base
            // list needs at least four entries or the indexing throws ArgumentOutOfRangeException.
            List<QuestionType2Score> result = base.GetQuestionType();
            result[1].AppName = "Access";
            result[2].AppName = "Access";
            result[3].AppName = "Access";
            return result;
        }

        public override void GetQuestions()
        {
            // This runs before the loop, so every GetQuestion call comes after it.
            GetDBQuestions();

            foreach (CQuestion question in Questions)
            {
                GetQuestion(question, question.Index, question.Type);
            }
        }

        protected override void GetQuestion(CQuestion ques, int index, QuestionType type)
        {
            // Every listed case, and the default, just breaks, so no question type changes the
            // question here.
            switch (type)
            {
                case QuestionType.NULL:
                    break;
                case QuestionType.BasicOper:
                    break;
                case QuestionType.MultipleApply:
                    break;
                case QuestionType.SimpleApply:
                    break;                
                default:
                    break;
            }
        }
    }


	public partial class R2VBQuestion : CQuestion
	{
        /// <summary>
        /// Forwards all arguments unchanged to the CQuestion constructor.
        /// </summary>
        public R2VBQuestion(int index, QuestionType type, int score) : base(index, type, score)
        {
        }
	}
  
    public class CSubject : EVMEVO.BaseClass.Subject
    {
        public CSubject() : base(SubjectType.R2C)
        {
        }

        public override void ReInit()
        {
            GetPapers<R2CPaper>();
        }
    }

    internal class R2CPaper : CPaper
    {
        public R2CPaper(EVMEVO.BaseClass.Subject subject, string name, string guid, int count, string time, float score, bool isFree, string _O1id)
            : base(subject, name, guid, count, time, score, isFree, _O1id)
        {
        }

        public override void InitQuestion()
        {
            Questions.Clear();

            // This builds the same choice block as the VB paper, using R2CQuestion instead.
            for (int i = 0; i < Subject.ChoisesCount; i++)
            {
                Questions.Add(
                    new R2CQuestion(
                        i + 1,
                        QuestionType.NULL,
                        Subject.ChoisesScore));
            }

            // The C paper has three operation questions from index 41. Their scores are 18+18+24 =
            // 60.
            Questions.Add(
                new R2CQuestion(41, QuestionType.Design, 18));
            Questions.Add(
                new R2CQuestion(42, QuestionType.Modify, 18));
            Questions.Add(
                new R2CQuestion(43, QuestionType.FillIn, 24));
        }

        public override List<QuestionType2Score> GetQuestionType()
        {
            // As in the VB paper, entries 1 to 3 get the name, so the base list must have at least
            // four entries.
            List<QuestionType2Score> result = base.GetQuestionType();
            result[1].AppName = "VC++6.0";
            result[2].AppName = "VC++6.0";
            result[3].AppName = "VC++6.0";
            return result;
        }

        public override void GetQuestions()
        {
            GetDBQuestions();

            foreach (CQuestion question in Questions)
            {
                GetQuestion(question, question.Index, question.Type);
            }
        }

        protected override void GetQuestion(CQuestion ques, int index, QuestionType type)
        {
            // The cases cover the types this paper creates, and each one only breaks.
            switch (type)
            {
                case QuestionType.NULL:
                    break;
                case QuestionType.Design:
                    break;
                case QuestionType.Modify:
                    break;
                case QuestionType.FillIn:
                    break;
                default:
                    break;
            }
        }
    }

    public partial class R2CQuestion : CQuestion
    {
        public R2CQuestion(int index, QuestionType type, int score) : base(index, type, score)
        {
        }
    }
    
}
