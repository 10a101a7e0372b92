using System;
using System.Collections.Generic;

namespace EVMEVO.Subject
{
    /// <summary>
    /// A scoring rule. It tests one tag or property in one XML file and links to prerequisite, AND
    /// and OR rules. Linked rules are held by reference, so one rule object can appear in several
    /// lists.
    /// </summary>
    public class Rule
    {
        /// <summary>
        /// 规则编号
        /// </summary>
        public int ID;

        /// <summary>
        /// 前置规则
        /// </summary>
        public List<Rule> PreRules;

        /// <summary>
        /// 与规则关系的列表
        /// </summary>
        public List<Rule> AndRules;

        /// <summary>
        /// 或规则关系的列表
        /// </summary>
        public List<Rule> OrRules;

        /// <summary>
        /// 所在XML文档之下的文件夹
        /// </summary>
        public string Folder;

        /// <summary>
        /// 规则相关的XML文件名
        /// </summary>
        public string XMLFile;

        /// <summary>
        /// 规则检测的XML节点名
        /// </summary>
        public string Tag;

        /// <summary>
        /// 检测条件
        /// </summary>
        public TagCondition TagCondition;

        /// <summary>
        /// 检测节点何种关系
        /// </summary>
        public string TagsWhat;

        /// <summary>
        /// 检测属性
        /// </summary>
        public string Property;

        /// <summary>
        /// 检测属性关系
        /// </summary>
        public Predicates Predicate;

        /// <summary>
        /// 检测范围的起始行
        /// </summary>
        public string StartPos;

        /// <summary>
        /// 检测范围的结束行
        /// </summary>
        public string EndPos;

        /// <summary>
        /// 用来检测的参数1
        /// </summary>
        public string Value1;

        /// <summary>
        /// 用来检测的参数2
        /// </summary>
        public string Value2;

        /// <summary>
        /// 用来检测的参数3
        /// </summary>
        public string Value3;

        /// <summary>
        /// 用来检测的参数4
        /// </summary>
        public string Value4;

        /// <summary>
        /// 用来检测的参数5
        /// </summary>
        public string Value5;

        /// <summary>
        /// 得分比例
        /// </summary>
        public float Score;

        /// <summary>
        /// 错误提示文本
        /// </summary>
        public string ErrTips;

        /// <summary>
        /// 错误处理说明
        /// </summary>
        public string ErrDesc;

        /// <summary>
        /// 当前规则检测是否通过
        /// </summary>
        public int IsOK;

        /// <summary>
        /// 初始化一个新的Rule类的实例
        /// </summary>
        public Rule()
        {
            // The three link lists start empty rather than null, so code can add to them or loop
            // over them without a null check. A rule with no links simply has empty lists.
            this.PreRules = new List<Rule>();
            this.AndRules = new List<Rule>();
            this.OrRules = new List<Rule>();
            // IsOK starts at -1, which reads as "not yet checked". It is kept apart from any pass
            // or fail result written later, so an unevaluated rule is never mistaken for a checked
            // one.
            this.IsOK = -1;
        }
    }
}
