/*
 * Holds one warning rule as display texts plus a Boolean check supplied by the caller, which
 * test() runs on demand.
 */
namespace EVMEVO.View
{
   using System;
	

      
   
   public class WarnRules
   {

	  
        /// <summary>
        /// 警告提示
        /// </summary>
        public string WarnText { get; set; }

        /// <summary>
        /// 解决方案
        /// </summary>
        public string SolutionText { get; set; }

        public string TitleText { get; set; }

       /// <summary>
        /// 动作
        /// </summary>
        public Func<bool> Action { protected get; set; }

       /// <summary>
       /// 执行警告测试
       /// </summary>
       
       public bool test()
        { 
            
          // Runs the delegate given at construction. If it was set to null, this throws
          // NullReferenceException.
          return Action();
       }


        /// <summary>
        /// Each argument is stored as given, with no checks for null.
        /// </summary>
        public WarnRules(string warnText, string solutionText,string titleText, Func<bool> action)
        {
            WarnText = warnText;
            SolutionText = solutionText;
            TitleText = titleText;
            Action = action;
        }


      



   }
}
