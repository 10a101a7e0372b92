/*
 * Represents an abstract exam paper: its metadata plus a list of questions that subclasses build.
 * Load runs InitQuestion and then GetQuestions, and a subclass's GetQuestions can call
 * GetDBQuestions. That method fills in questions already in the list from the SQLite Question and
 * Question2Item rows for this paper's GUID, then passes the list to HTMLQuestionHelper. A zip
 * named after the paper, in a Res folder beside the assembly, supplies files: GetAttaches extracts
 * the listed attachments into a freshly recreated folder, and GeneralAnswerAndShow extracts the
 * answer subfolder and opens it. TotalScore and GetQuestionType sum question scores, and Dispose
 * disposes and clears the questions.
 */
using System;using System.Linq;using System.Collections.Generic;using System.IO;using System.Data;using System.Threading;using System.Reflection;using System.Diagnostics;using System.Runtime.CompilerServices;namespace EVMEVO.BaseClass{public abstract class CPaper : IDisposable{[DebuggerBrowsable(DebuggerBrowsableState.Never)]private Subject _subject = default(Subject);[DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _name = default(string);[DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _guid = default(string);[DebuggerBrowsable(DebuggerBrowsableState.Never)]private int _prectiseCount = default(int);[DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _lastPrectiseTime = default(string);[DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _o1id = default(string);[DebuggerBrowsable(DebuggerBrowsableState.Never)]private float _highestScore = default(float);[DebuggerBrowsable(DebuggerBrowsableState.Never)]private bool _isFree = default(bool);public List<CQuestion> Questions;/// <summary>
/// 考卷内初始化题目属性：可重载
/// </summary>
public abstract void InitQuestion();
/// <summary>
/// 考卷内读取题目属性：可重载
/// </summary>
public abstract void GetQuestions();
/// <summary>
/// 考卷内读取对整张表，这里采取分题型的原则抽取，可重载2.0.7
/// </summary>
protected abstract void GetQuestion(CQuestion ques, int index, QuestionType type);
public Subject Subject{[MethodImpl(MethodImplOptions.NoInlining)]get{return _subject;}[MethodImpl(MethodImplOptions.NoInlining)]set{_subject = value;}}public string Name{[MethodImpl(MethodImplOptions.NoInlining)]get{return _name;}[MethodImpl(MethodImplOptions.NoInlining)]set{_name = value;}}public string GUID{[MethodImpl(MethodImplOptions.NoInlining)]get{return _guid;}[MethodImpl(MethodImplOptions.NoInlining)]set{_guid = value;}}public int PrectiseCount{[MethodImpl(MethodImplOptions.NoInlining)]get{return _prectiseCount;}[MethodImpl(MethodImplOptions.NoInlining)]set{_prectiseCount = value;}}public string LastPrectiseTime{[MethodImpl(MethodImplOptions.NoInlining)]get{return _lastPrectiseTime;}[MethodImpl(MethodImplOptions.NoInlining)]set{_lastPrectiseTime = value;}}public string O1id{[MethodImpl(MethodImplOptions.NoInlining)]get{return _o1id;}[MethodImpl(MethodImplOptions.NoInlining)]set{_o1id = value;}}public float HighestScore{[MethodImpl(MethodImplOptions.NoInlining)]get{return _highestScore;}[MethodImpl(MethodImplOptions.NoInlining)]set{_highestScore = value;}}public bool IsFree{[MethodImpl(MethodImplOptions.NoInlining)]get{return _isFree;}[MethodImpl(MethodImplOptions.NoInlining)]set{_isFree = value;}}public float TotalScore{[MethodImpl(MethodImplOptions.NoInlining)]get{var total = default(float);foreach(var q in Questions){total += q.Score;}return total;}}public CPaper(Subject subject, string name, string guid, int count, string time, float score, bool isFree, string _O1id){Subject = subject;Name = name;GUID = guid;PrectiseCount = count;LastPrectiseTime = time;HighestScore = score;IsFree = isFree;O1id = _O1id;Questions = new List<CQuestion>();}/// <summary>
/// 生成答案，弹出对应文件夹，提供给CR系统生成答案
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public virtual void GeneralAnswerAndShow(string BaseFolder){var subFolders = new List<string>();string GzFile = default(string);subFolders.Add("解答");GzFile = GetResPath();GZipHelper.Decompress(GzFile, BaseFolder, Name + ".zip", true, true, null, subFolders);Process.Start("explorer", BaseFolder + @"\解答\");}/// <summary>
/// 新版加载写入：2.0.8
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]protected void GetDBQuestions(){var lstQItem = new List<QuestionItem>();string SQLQItem = "SELECT SeqNo,QuestionSeqNo,IsCorrect FROM Question2Item WHERE GUID='" + SqlText(GUID) + "'";if(!Environment.QuestionItemSequenceInOrder){SQLQItem += " ORDER BY SeqNo";}var Q2I = SQLite.Query(SQLQItem);if(!Utility.IsNull(Q2I)){foreach(DataRow dr in Q2I.Rows){QuestionItem item = new QuestionItem(Utility.ToInt(dr["QuestionSeqNo"].ToString()), dr["SeqNo"].ToString(), dr["IsCorrect"].ToString() == "1");lstQItem.Add(item);}}string Letters = "ABCDEFGH";string SQLQuestion = "SELECT SeqNo,QuestionType,Title,Steps,GUID,MDGUID,IsLike,IsCommon,QuestionSeqNo,AnswerFileName,O1id,HasItems FROM Question WHERE GUID='" + SqlText(GUID) + "'";var Question = SQLite.Query(SQLQuestion);if(!Utility.IsNull(Question)){foreach(DataRow dr in Question.Rows){var ques = Questions.Find(q => q.Index == Utility.ToInt(dr["QuestionSeqNo"].ToString()));ques.Title = dr["Title"].ToString();ques.Steps = dr["Steps"].ToString();ques.GUID = dr["MDGUID"].ToString();ques.AnswerFileName = dr["AnswerFileName"].ToString();ques.IsLike = dr["IsLike"].ToString() == "1";ques.IsCommon = dr["IsCommon"].ToString() == "1";ques.O1id = dr["O1id"].ToString();if(dr["HasItems"].ToString() == "1"){IEnumerable<QuestionItem> items = lstQItem.Where(item => item.QIndex == ques.Index);if(Enumerable.Count(items) > 0){ques.Items = new QuestionItem[Enumerable.Count(items)];int i = 0;foreach(QuestionItem item in items){if(item.IsCorrect){ques.Answer = Letters.Substring(i % 8, 1);}ques.Items[i++] = item;}}}}}HTMLQuestionHelper.HTMLQuestion(ref Questions, Environment.ReciteMode);}/// <summary>
/// 获得资源压缩包所在的目录
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]private string GetResPath(){var CurDir = default(string);CurDir = Assembly.GetExecutingAssembly().CodeBase;CurDir = CurDir.Substring(8, CurDir.LastIndexOf('/') - 7);CurDir = CurDir + "Res";if(!Directory.Exists(CurDir)){throw new IOException("未指定资源文件目录");}if(!File.Exists(CurDir + @"\" + Name + ".zip")){throw new IOException("的确没有这个文件！");}return CurDir;}/// <summary>
/// 获得某张试卷的附件：2.0.7
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public void GetAttaches(string BaseFolder){var Attaches = default(DataTable);try{if(Directory.Exists(BaseFolder)){Directory.Delete(BaseFolder, true);}}catch{}Thread.Sleep(150);int tr = 5;while(tr-- > 0){try{Directory.CreateDirectory(BaseFolder);if(Directory.Exists(BaseFolder)){break;}}catch{}Thread.Sleep(150);}string SQLAttach = "SELECT AttachName FROM Attach WHERE GUID='" + SqlText(GUID) + "'";string GzFile = default(string);List<string> SubDirs = new List<string>();Attaches = SQLite.Query(SQLAttach);if(!Utility.IsNull(Attaches)){foreach(DataRow dr in Attaches.Rows){SubDirs.Add(@"\" + dr["AttachName"].ToString());}}GzFile = GetResPath();GZipHelper.Decompress(GzFile, BaseFolder, Name + ".zip", true, true, null, SubDirs, true);}/// <summary>
/// 获得题目类型：如果用到本方法，条件是可以详细分类，否则重载
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public virtual List<QuestionType2Score> GetQuestionType(){var lstType = new List<QuestionType2Score>();foreach(CQuestion q in Questions){var Score = lstType.Find(item => item.Type == q.Type);if(Score == null)lstType.Add(new QuestionType2Score(q.Type, q.Score));else Score.Score += q.Score;}return lstType;}/// <summary>
/// 释放资源
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]public void Dispose(){Questions.ForEach(q => q.Dispose());Questions.Clear();}/// <summary>
/// 加载试卷：初始化题目并从数据库读取
/// </summary>
public void Load(){InitQuestion();GetQuestions();}/// <summary>
/// 需要解锁：试卷不免费且科目未解锁
/// </summary>
public bool NeedUnlock{get{return !IsFree && !Subject.IsUnlocked;}}/// <summary>
/// 价格
/// </summary>
public string Price{get;set;}private static string SqlText(string value){return value == null ? null : value.Replace("'", "''");}}}
