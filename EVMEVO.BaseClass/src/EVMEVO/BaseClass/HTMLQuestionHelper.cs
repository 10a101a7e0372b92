/*
 * Renders quiz questions into standalone HTML files in the system temp directory, one file per
 * question, and stores each file's path back on the question object. The two question renderers
 * share a lazily computed image folder, derived from the executing assembly's location. The image
 * helpers splice that folder into every "<image>" placeholder, so it must be set before either
 * helper runs, and both question renderers set it first. Pages are written in gb2312, and choice
 * options are lettered A to H. A separate pass writes only the solution steps to another file and
 * stores that path in AnswerHTMLPath.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace EVMEVO.BaseClass
{
    public static class HTMLQuestionHelper
    {
        /// <summary>
        /// Holds the executing assembly's CodeBase directory plus "/temp" and is computed once, on
        /// the first render. It stays null until a question renderer runs, so HTMLImage and
        /// HTMLItemImage must not be reached earlier.
        /// </summary>
        private static String BaseFolder;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void HTMLQuestion(ref List<CQuestion> Questions, Boolean ReciteMode)
        {
            if (BaseFolder == null)
            {
                // CodeBase is a URI-style string, so the folder is cut at the last '/' rather than
                // with Path methods; for example ".../bin/App.dll" becomes ".../bin/temp".
                String HTMLPath = Assembly.GetExecutingAssembly().CodeBase;
                BaseFolder = HTMLPath.Substring(0, HTMLPath.LastIndexOf('/')) + "/temp";
            }
            foreach (CQuestion ques in Questions)
            {
                // A choice question without items, or any question without a title, is skipped. No
                // file is written, and HTMLPath and IsLoaded keep their previous values.
                if ((ques.Type == QuestionType.Choises && ques.Items == null) || ques.Title == null)
                {
                    continue;
                }
                // GetTempFileName creates an empty file and returns its name; that file is deleted
                // and the page is written under the name with ".htm" appended.
                String path = Path.GetTempFileName();
                File.Delete(path);
                path += ".htm";
                StreamWriter sw;
                int optionIndex = 0;
                // The writer's gb2312 encoding matches the charset declared in the meta tag below,
                // and changing only one of them would garble non-ASCII text.
                sw = new StreamWriter(path, false, Encoding.GetEncoding("gb2312"));
                sw.WriteLine("<!DOCTYPE HTML  PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://www.w3.org/TR/html4/loose.dtd\">");
                sw.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\"><head><META http-equiv=\"Content-Type\" content=\"text/html; charset=gb2312\"><title>" + ques.Index + "</title></head><body><div class=\"question\"><strong>" + ques.Index + ". </strong>" + HTMLImage(ques.Title));
                if (ques.Type == QuestionType.Choises)
                {
                    if (ques.Items != null)
                    {
                        QuestionItem[] items = ques.Items;
                        for (int i = 0; i < items.Length; i++)
                        {
                            QuestionItem item = items[i];
                            // Both {0} and {3} take the letter for the current optionIndex, and
                            // only the second expression post-increments it. So the first item
                            // gets "A" in both places and the counter moves to 1, and the modulo
                            // wraps a ninth option back to "A". In recite mode, correct items also
                            // get the class "selected".
                            sw.WriteLine(String.Format("<SPAN class=\"option\"><TABLE letter=\"{0}\"{2}><TR><TD class=\"content\">{1}</TD>{3}</TR></TABLE></SPAN>", new object[] 
                            {
                                "ABCDEFGH".Substring(optionIndex % 8, 1),
                                HTMLItemImage(item.Text),
                                item.IsCorrect && ReciteMode ? " class=\"selected\"" : "",
                                "ABCDEFGH".Substring(optionIndex++ % 8, 1)
                            }));
                        }
                    }
                }
                // Outside recite mode, the answer block is still written but hidden with
                // display:none. Every "/temp/" segment is removed from Steps, the same rewriting
                // the image helpers apply.
                sw.WriteLine("</div><div class=\"correctanswer\"" + (ReciteMode ? "" : " style=\"display:none\"") + "><div class=\"answer\">" + ques.Answer + "</div><div class=\"stdanswer\">" + ques.Steps.Replace("/temp/", "") + "</div></div>");
                sw.WriteLine("</body></html>");
                sw.Close();
                // The path and the loaded flag are set only after the writer is closed, so
                // anything reading HTMLPath finds a complete file.
                ques.HTMLPath = path;
                ques.IsLoaded = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void HTMLQuestionForExercise(ref List<CQuestion> Questions, Boolean ReciteMode)
        {
            // Each question goes through HTMLQuestionForExerciseEach, which can also be called for
            // a single question.
            foreach (CQuestion ques in Questions)
            {
                HTMLQuestionForExerciseEach(ques, ReciteMode);
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void HTMLQuestionForExerciseEach(CQuestion ques, Boolean ReciteMode)
        {
            if (BaseFolder == null)
            {
                String HTMLPath = Assembly.GetExecutingAssembly().CodeBase;
                BaseFolder = HTMLPath.Substring(0, HTMLPath.LastIndexOf('/')) + "/temp";
            }
            if ((ques.Type == QuestionType.Choises && ques.Items == null) || ques.Title == null)
            {
                return;
            }
            String path = Path.GetTempFileName();
            File.Delete(path);
            path += ".htm";
            StreamWriter sw;
            int optionIndex = 0;
            sw = new StreamWriter(path, false, Encoding.GetEncoding("gb2312"));
            sw.WriteLine("<!DOCTYPE HTML  PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://www.w3.org/TR/html4/loose.dtd\">");
            // Unlike HTMLQuestion, this page has no html, head or body opening tags; the index and
            // the title follow the doctype directly.
            sw.WriteLine(ques.Index + ". " + HTMLImage(ques.Title));
            // Items are rendered whenever they are present, whatever the question type, and
            // lettering works as in HTMLQuestion.
            if (ques.Items != null)
            {
                QuestionItem[] items = ques.Items;
                for (int i = 0; i < items.Length; i++)
                {
                    QuestionItem item = items[i];
                    sw.WriteLine(String.Format("<SPAN class=\"option\"><TABLE letter=\"{0}\"{2}><TR><TD class=\"content\">{1}</TD>{3}</TR></TABLE></SPAN>", new object[] 
                        {
                            "ABCDEFGH".Substring(optionIndex % 8, 1),
                            HTMLItemImage(item.Text),
                            item.IsCorrect && ReciteMode ? " class=\"selected\"" : "",
                            "ABCDEFGH".Substring(optionIndex++ % 8, 1)
                        }));
                }
            }
            // The answer is also copied, encoded, into an attribute of an empty question div, so a
            // page script can read it even while the answer block is hidden.
            sw.WriteLine("<div class=\"question\" answer=\"" + HttpUtility.HtmlAttributeEncode(ques.Answer) + "\"></div><div class=\"correctanswer\"" + (ReciteMode ? "" : " style=\"display:none\"") + "><div class=\"answer\">" + ques.Answer + "</div><div class=\"stdanswer\">" + ques.Steps.Replace("/temp/", "") + "</div></div>");
            sw.WriteLine("</body></html>");
            sw.Close();
            ques.HTMLPath = path;
            ques.IsLoaded = true;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void HTMLAnswerForExercise(ref List<CQuestion> Questions)
        {
            foreach (CQuestion ques in Questions)
            {
                HTMLAnswerFor(ques);
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void HTMLAnswerFor(CQuestion question)
        {
            // Uses the same skip rule as question rendering, so a skipped question keeps its
            // previous AnswerHTMLPath.
            if ((question.Type == QuestionType.Choises && question.Items == null) || question.Title == null)
            {
                return;
            }
            String path = Path.GetTempFileName();
            File.Delete(path);
            path += ".htm";
            StreamWriter sw;
            sw = new StreamWriter(path, false, Encoding.GetEncoding("gb2312"));
            sw.WriteLine("<!DOCTYPE HTML  PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://www.w3.org/TR/html4/loose.dtd\">");
            // Only the solution steps are written, with "/temp/" removed, and IsLoaded is left
            // untouched.
            sw.WriteLine(question.Steps.Replace("/temp/", ""));
            sw.WriteLine("</body></html>");
            sw.Close();
            question.AnswerHTMLPath = path;
        }
        /// <summary>
        /// Replaces each literal "&lt;image&gt;" tag with an img element whose src is BaseFolder,
        /// then strips every "/temp/" from the whole result. For example, "a&lt;image&gt;b" becomes
        /// "a&lt;img src=\".../temp\" alt=\"\"/&gt;b". Null input yields an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String HTMLImage(String input)
        {
            String strresult;
            if (input != null)
            {
                strresult = Regex.Replace(input, "<image>", "<img src=\"" + BaseFolder + "\" alt=\"\"/>").Replace("/temp/", "");
            }
            else
            {
                strresult = "";
            }
            return strresult;
        }
        /// <summary>
        /// Works like HTMLImage but emits the img tag without an alt attribute; option text goes
        /// through this helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String HTMLItemImage(String input)
        {
            String strresult;
            if (input != null)
            {
                strresult = Regex.Replace(input, "<image>", "<img src=\"" + BaseFolder + "\" />").Replace("/temp/", "");
            }
            else
            {
                strresult = "";
            }
            return strresult;
        }
    }
}
