/*
 * Builds an office-skills exam paper. InitQuestion rebuilds the question list:
 * Subject.ChoisesCount choice questions, then Word, Excel and PowerPoint operation questions at
 * fixed indexes 21, 22 and 23, worth 30, 30 and 20 points. GetQuestionType adds display names,
 * process names and install paths, read from the registry App Paths key, to the type entries the
 * base class returns. GetQuestions loads questions through GetDBQuestions and then passes each
 * question to GetQuestion.
 */
using System;
using System.Collections.Generic;
using EVMEVO.BaseClass;
using Microsoft.Win32;


namespace EVMEVO.Subject
{
    public class R2OfficePaper : CPaper
    {
        public R2OfficePaper(EVMEVO.BaseClass.Subject subject, string name, string guid, int count, string time, float score, bool isFree, string _O1id)
            : base(subject, name, guid, count, time, score, isFree, _O1id)
        {
        }

        //初始化试卷考题
        //子类重载，根据不同的题目类型创建不同的题目类派生类（CR2OfficeQuestion）
        public override void InitQuestion()
        {
            // Reusing and clearing the existing list means repeated calls never pile up duplicate
            // questions.
            if (Questions == null)
                Questions = new List<CQuestion>();
            else
                Questions.Clear();
            //创建选择题
            for (int i = 1; i <= Subject.ChoisesCount; i++)
            {
                // Choice indexes start at 1. With ChoisesCount 20 they run from 1 to 20, just
                // below the operation questions at 21.
                Questions.Add(new R2OfficeQuestion(i, QuestionType.Choises, Subject.ChoisesScore));
            }

            //创建字处理
            Questions.Add(new R2OfficeQuestion(21, QuestionType.WordOper, 30));
            //创建excel处理
            Questions.Add(new R2OfficeQuestion(22, QuestionType.ExcelOper, 30));
            //创建powerpoint处理
            Questions.Add(new R2OfficeQuestion(23, QuestionType.PPTOper, 20));

        }
        //返回题型和分数
        //子类重载，在基类返回的基础上返回自定义的题型分数信息
        public override List<QuestionType2Score> GetQuestionType()
        {
            // Entries 1, 2 and 3 are taken to be Word, Excel and PowerPoint, so the base list
            // needs at least four entries or the indexing throws.
            List<QuestionType2Score> result = base.GetQuestionType();
            //word
            result[1].AppName = "Microsoft Word";
            //excel
            result[2].AppName = "Microsoft Excel";
            //powerpoint
            result[3].AppName = "Microsoft PowerPoint";
            //word进程名
            result[1].ExeName = "Winword.exe";
            //excel进程名
            result[2].ExeName = "EXCEL.EXE";
            //ppt进程名
            result[3].ExeName = "POWERPNT.EXE";
            // A path comes back empty when the application has no App Paths registration.
            result[1].Exepath = GetExePath(result[1].ExeName);
            result[2].Exepath = GetExePath(result[2].ExeName);
            result[3].Exepath = GetExePath(result[3].ExeName);

            return result;
        }
        //获取程序路径
        private string GetExePath(string ExeName)
        {
            RegistryKey rk = Registry.LocalMachine;
            string result = "";
            // OpenSubKey opens the key read-only and returns null when it is absent.
            RegistryKey rkApp = rk.OpenSubKey
            (@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + ExeName);
            if (rkApp != null)
            {
                // The key's unnamed default value holds the executable's full path.
                result = rkApp.GetValue("").ToString();
                rkApp.Close();
            }
            return result;
        }
        public override void GetQuestions()
        {
            GetDBQuestions();
            foreach (CQuestion ques in Questions)
            {
                // Each question supplies its own index and type.
                GetQuestion(ques, ques.Index, ques.Type); }
        }
        protected override void GetQuestion(CQuestion ques, int index, QuestionType type)
        {
            if (type == QuestionType.Choises)
                return;
            else
                switch (type)
                {
                    case QuestionType.FillIn:
                        return;
                    case QuestionType.WordOper:
                        return;
                    case QuestionType.ExcelOper:
                        return;
                    case QuestionType.PPTOper:
                        break;
                    default:
                        break;
                }
        }
       
    }
}
