/*
 * Grades an office-operation answer by unpacking the candidate's answer archive into a temporary
 * folder and checking its files against rules read from SQLite. The UserAnswer getter sets the
 * archive path. UserScore then either reports every rule's tips when there is no archive, or calls
 * GetUserScore, which unzips, loads rules with GetRules and sums the passing scores in
 * TestAllRules. TestRule first resolves a rule's linked pre, and and or rules, then picks a file
 * and parses it as XML once per file name. It then finds a node or node count through the
 * tag-condition searches and compares the value with Predicates. Results stay on each rule in IsOK
 * and on the question in userScore, so within one grading each rule and the question are evaluated
 * once.
 */
using System;
using System.Collections.Generic;
using EVMEVO.BaseClass;
using System.IO;
using System.Data;
using System.Xml;
namespace EVMEVO.Subject
{
    /// <summary>
    /// Choice questions take their score from the base class; other types are scored by rule checks
    /// on the answer archive. The result and per-rule tips go into the inherited userScore, ErrTips
    /// and ErrDesc. Rules holds only top-level rules after GetRules, and m_xdList caches parsed
    /// documents keyed by XMLFile alone, so rules naming the same file in different folders share
    /// the document loaded first.
    /// </summary>
    public class R2OfficeQuestion:CQuestion
    {
        /// <summary>
        /// 本题的评分规则
        /// </summary>
        public List<Rule> Rules = new List<Rule>();
        /// <summary>
        /// 已解析的答案XML文件（按文件名缓存）
        /// </summary>
        private Dictionary<string, XmlDocument> m_xdList = new Dictionary<string, XmlDocument>();
        /// <summary>
        /// 考生答案文件路径
        /// </summary>
        public string UserAnswerFilePath = "";
        /// <summary>
        /// 最近一次评分的错误
        /// </summary>
        public string LastError;

        public R2OfficeQuestion(int index, QuestionType type, int score) : base(index, type, score)
        {
        }

        #region 公共属性
        /// <summary>
        /// Depends on UserAnswerFilePath, which only the UserAnswer getter fills for the office
        /// operation types, so that getter has to run first or the score reads as 0.
        /// </summary>
        public override float UserScore
        {
            get
            {
                if (Type == QuestionType.Choises)
                {
                    return base.UserScore;
                }
                // With no answer archive, each rule in Rules is reported through its tips; the 0
                // is not stored in userScore, so a later read with an archive present still
                // grades.
                if (UserAnswerFilePath == "" || !File.Exists(UserAnswerFilePath))
                {
                    // GetRules runs here only to learn which tips and descriptions to report.
                    GetRules();
                    ErrTips.Clear();
                    ErrDesc.Clear();

                    foreach (Rule r in Rules)
                    {
                        ErrTips.Add(r.ErrTips);
                        ErrDesc.Add(r.ErrDesc);
                    }

                    return 0f;
                }
                return GetUserScore();
            }
        }
        /// <summary>
        /// 得到用户分数
        /// </summary>
        /// <returns></returns>
        private float GetUserScore()
        {
            // The code treats -1 as a score not yet computed; any other value is returned without
            // unzipping again.
            if (userScore != -1f)
            {
                return userScore;
            }
            float tempScore = 0f;
            // The folder name is built from the temp path, the current time formatted with the
            // pattern from LookupText(510), and the question type, so different types graded at
            // the same moment unpack into different folders.
            String outPath = Path.GetTempPath() + "\\" + DateTime.Now.ToString(LookupText(510)) + Type.ToString();
            if (!UnzipFile(outPath))
            {
                // A failed unzip stores 0 in userScore, so later reads return 0 at once instead of
                // retrying.
                LastError = LookupText(538);
                userScore = 0f;
                return 0f;
            }
            GetRules();
            // No rules gives 0 without storing it in userScore, so the next read grades again.
            if (Rules.Count == 0)
            {
                return 0f;
            }
            // tempScore ends as the sum of Score over the top-level rules that pass; rules that
            // fail add their tips to ErrTips and ErrDesc instead.
            TestAllRules(outPath, ref tempScore);
            if (m_xdList != null)
            {
                // Drops the parsed documents once grading ends; the cached userScore keeps later
                // reads from reaching TestRule again.
                m_xdList = null;
            }
            try
            {
                // Removing the unpacked folder is best effort; a failure leaves it in the temp
                // path and does not change the score.
                Directory.Delete(outPath, true);
            }
            catch
            {
            }
            userScore = tempScore;
            return tempScore;
        }
        private bool UnzipFile(String OutPath)
        {
            String tempFile = "";
            // UnZip is tried up to three times when it reports success but the output folder is
            // still missing; a reported failure stops at once, and the text UnZip returned in
            // tempFile is added to ErrDesc.
            int count = 3;
            while (count-- > 0)
            {
                if (!Utility.UnZip(UserAnswerFilePath, OutPath, out tempFile, "", true))
                {
                    ErrDesc.Add(tempFile);
                    return false;
                }
                if (Directory.Exists(OutPath))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 读取所有的规则，为验证文件做准备
        /// </summary>
        private Boolean GetRules()
        {
            // Single quotes in GUID are doubled so the value stays inside one SQL string literal;
            // a null GUID selects rows whose RuleFile is empty.
            DataTable dtRules = SQLite.Query("select * from officerules where RuleFile='" + (GUID ?? "").Replace("'", "''") + "'");

            // When the query yields nothing, Rules keeps whatever it held before.
            if (Utility.IsNull(dtRules))
            {
                return false;
            }
            // Rules are read afresh on each call, not appended to those of an earlier read.
            Rules.Clear();
            foreach (DataRow dr in dtRules.Rows)
            {
                Rule rule = new Rule();
                rule.ID = Utility.ToInt(dr["ID"].ToString());
                rule.XMLFile = dr["XmlFile"].ToString();
                rule.Folder = dr["folder"].ToString();
                rule.Tag = dr["Tag"].ToString();

                // A non-empty value in the column named by LookupText(886) marks a rule with a tag
                // condition; otherwise TagCondition stays null and the node searches use Tag
                // alone.
                if (dr[LookupText(886)].ToString() != "")
                {
                    rule.TagCondition = new TagCondition();
                    rule.TagCondition.AncestorTag = dr[LookupText(918)].ToString();
                    rule.TagCondition.RefTag = dr["RefTag"].ToString();
                    rule.TagCondition.RefsWhat = dr["RefsWhat"].ToString();
                    rule.TagCondition.RefAttr = dr["RefAttr"].ToString();
                    rule.TagCondition.Predicate =
                        (EVMEVO.Subject.Predicates)Utility.ToInt(dr["RefPredicate"].ToString());
                    // The same column is read as an integer: 10000 or more takes the reference
                    // value from the Value2 column, anything lower from RefValue. A non-numeric
                    // value makes Convert.ToInt32 throw out of GetRules.
                    if (Convert.ToInt32(dr[LookupText(886)].ToString()) >= 10000)
                    {
                        rule.TagCondition.RefValue = dr["Value2"].ToString();
                    }
                    else
                    {
                        rule.TagCondition.RefValue = dr["RefValue"].ToString();
                    }
                    rule.TagCondition.RefShip = dr["RefShip"].ToString();
                    rule.TagCondition.NextWhat = dr["NextWhat"].ToString();
                    // Only the exact text True turns reverse search on.
                    rule.TagCondition.ReverseFind = (dr["ReverseFind"].ToString() == "True");
                    rule.TagCondition.rowIndex = Utility.ToInt(dr["rowIndex"].ToString());
                    rule.TagCondition.cIndex = Utility.ToInt(dr["cIndex"].ToString());
                }

                rule.TagsWhat = dr["TagsWhat"].ToString();

                rule.Property = dr["Property"].ToString();

                rule.Predicate = (EVMEVO.Subject.Predicates)Utility.ToInt(dr["Predicate"].ToString());

                rule.StartPos = dr["StartPos"].ToString();
                rule.EndPos = dr["EndPos"].ToString();

                rule.Value1 = dr["Value1"].ToString();
                rule.Value2 = dr["Value2"].ToString();
                rule.Value3 = dr["Value3"].ToString();
                rule.Value4 = dr["Value4"].ToString();
                rule.Value5 = dr["Value5"].ToString();

                // Score is what this rule adds to the total when it is a top-level rule and
                // passes.
                rule.Score = Utility.ToFloat(dr["Score"].ToString());
                rule.ErrTips = dr["ErrTips"].ToString();
                rule.ErrDesc = dr[LookupText(1360)].ToString();

                Rules.Add(rule);
            }

            // Each row of the group table links a child rule, named in ExtRules, to a parent rule,
            // named in the column from LookupText(1484); rows whose parent is not among the rules
            // read are skipped.
            DataTable dtRuleGroups = SQLite.Query(LookupText(1378));
            // Parents and children are looked up among all the rules read, also after an earlier
            // link took a rule out of the top-level list.
            List<Rule> allRules = new List<Rule>(Rules);
            if (!Utility.IsNull(dtRuleGroups))
            {
                foreach (DataRow dr in dtRuleGroups.Rows)
                {
                    int ruleID = Utility.ToInt(dr[LookupText(1484)].ToString());
                    Rule ruleFather = allRules.Find(delegate(Rule r) { return r.ID == ruleID; });
                    if (ruleFather == null)
                    {
                        continue;
                    }

                    // The child is looked up among all rules read, so one rule can be the child of
                    // several parents.
                    Rule drRule = allRules.Find(delegate(Rule r) { return r.ID == Utility.ToInt(dr["ExtRules"].ToString()); });
                    String ruleRelation = dr[LookupText(1500)].ToString();
                    // The relation column decides the list: True makes a pre rule, and the texts
                    // from LookupText(1512) and LookupText(1518) make and and or rules.
                    if (ruleRelation == "True")
                    {
                        ruleFather.PreRules.Add(drRule);
                    }
                    else if (ruleRelation == LookupText(1512))
                    {
                        ruleFather.AndRules.Add(drRule);
                    }
                    else if (ruleRelation == LookupText(1518))
                    {
                        ruleFather.OrRules.Add(drRule);
                    }
                    // The child leaves the top-level list even when the relation matched none of
                    // the three, so it is then neither scored nor tested.
                    Rules.Remove(drRule);
                }
            }

            return true;
        }
        /// <summary>
        /// 测试所有的规则并得到用户分数
        /// </summary>
        /// <param name="OutPath"></param>
        /// <param name="tempScore"></param>
        /// <returns></returns>
        private bool TestAllRules(string OutPath, ref float tempScore)
        {
            foreach (Rule r in Rules)
            {
                // An exception while testing one rule counts as a failed rule, with its tip, and
                // grading goes on with the next rule.
                try
                {
                    // TestRule may recurse into linked rules and store IsOK on them, so a rule
                    // shared by several parents is tested only once.
                    if (!TestRule(OutPath, r))
                    {
                        ErrTips.Add(r.ErrTips);
                        ErrDesc.Add(r.ErrDesc);
                    }
                    else
                    {
                        tempScore += r.Score;
                    }
                }
                catch
                {
                    ErrTips.Add(r.ErrTips);
                    ErrDesc.Add(r.ErrDesc);
                }
            }

            return true;
        }
        /// <summary>
        /// 测试规则，主模块
        /// </summary>
        /// <param name="OutPath"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        private bool TestRule(string OutPath, Rule r)
        {
            String fileName;
            XmlDocument xd;
            // Set when any or-rule passes; it makes this rule pass even if its own test fails, but
            // it is never stored in IsOK.
            bool orRuleRslt = false;

            // Pre and and rules are handled the same way. A child not yet tested (-1) is tested
            // now, and the parent fails if that test returns false or the child's stored IsOK is
            // 0. The parent's own test is then skipped, leaving its IsOK unchanged.
            foreach (Rule preRule in r.PreRules)
            {
                if (preRule.IsOK == -1 && !TestRule(OutPath, preRule))
                {
                    return false;
                }
                if (preRule.IsOK == 0)
                {
                    return false;
                }
            }
            foreach (Rule andRule in r.AndRules)
            {
                if (andRule.IsOK == -1 && !TestRule(OutPath, andRule))
                {
                    return false;
                }
                if (andRule.IsOK == 0)
                {
                    return false;
                }
            }
            // Every or-rule is tested, with no early exit, so each one gets its IsOK set.
            foreach (Rule orRule in r.OrRules)
            {
                if (orRule.IsOK == -1 && TestRule(OutPath, orRule))
                {
                    orRuleRslt = true;
                }
                if (orRule.IsOK == 1)
                {
                    orRuleRslt = true;
                }
            }
            // A rule already tested returns its stored result, still combined with this call's
            // or-rule outcome.
            if (r.IsOK != -1)
            {
                return r.IsOK == 1 || orRuleRslt;
            }

            #region 验证规则 资源有无规则
            // File-presence rules search a folder rather than a document: the answer base folder
            // when Folder is empty, else that subfolder of the unpacked archive, with Value1 as
            // the file pattern.
            if (r.Predicate == EVMEVO.Subject.Predicates.ContainFile || r.Predicate == EVMEVO.Subject.Predicates.NotContainFile)
            {
                if (r.Folder == "")
                {
                    r.IsOK = this.Predicates(EVMEVO.BaseClass.Environment.BaseFolder, r.Predicate, r.Value1, r.Value2) ? 1 : 0;
                }
                else
                {
                    r.IsOK = this.Predicates(OutPath + "\\" + r.Folder, r.Predicate, r.Value1, r.Value2) ? 1 : 0;
                }
                return r.IsOK == 1 || orRuleRslt;
            }

            fileName = OutPath + "\\" + r.Folder + "\\" + r.XMLFile;
            // An empty Tag with the TagsWhat text from LookupText(1524) compares the whole file as
            // plain text. A missing file leaves IsOK at -1, so the rule passes only through its
            // or-rules.
            if (r.Tag == "" && r.TagsWhat == LookupText(1524))
            {
                if (File.Exists(fileName))
                {
                    StreamReader streamReader = new StreamReader(fileName);
                    string strResult = streamReader.ReadToEnd();
                    streamReader.Close();
                    r.IsOK = this.Predicates(strResult, r.Predicate, r.Value1, r.Value2) ? 1 : 0;
                }
                return r.IsOK == 1 || orRuleRslt;
            }

            // A missing file is not cached and gives a null document, for which GetNodeCount
            // returns 0 and GetUniqueNode returns null.
            if (m_xdList.ContainsKey(r.XMLFile))
            {
                xd = m_xdList[r.XMLFile];
            }
            else
            {
                xd = new XmlDocument();
                if (File.Exists(fileName))
                {
                    xd.Load(fileName);
                    m_xdList.Add(r.XMLFile, xd);
                }
                else
                {
                    xd = null;
                }
            }
            #endregion

            // Rules with the TagsWhat text from LookupText(1546) compare the number of matching
            // nodes, as a string, with the values. An exception while counting leaves IsOK
            // unchanged.
            if (r.TagsWhat == LookupText(1546))
            {
                try
                {
                    r.IsOK = this.Predicates(GetNodeCount(xd, r).ToString(), r.Predicate, r.Value1, r.Value2) ? 1 : 0;
                }
                catch
                {
                }
                return r.IsOK == 1 || orRuleRslt;
            }

            // An exception from GetUniqueNode is not caught here and reaches TestAllRules, where
            // the top-level rule then counts as failed.
            XmlNode ruleNode = GetUniqueNode(xd, r);
            if (ruleNode != null)
            {
                try
                {
                    string nodeValue = "";
                    // TagsWhat picks what to compare: the inner text, the inner XML, the node
                    // name, or otherwise the attribute named by Property.
                    if (r.TagsWhat == LookupText(1524))
                    {
                        nodeValue = ruleNode.InnerText;
                        // For nodes named by LookupText(1560), the text from LookupText(1566) is
                        // removed from both the node text and Value1; Value1 is changed on the
                        // rule itself.
                        if (ruleNode.Name == LookupText(1560))
                        {
                            nodeValue = nodeValue.Replace(LookupText(1566), "");
                            r.Value1 = r.Value1.Replace(LookupText(1566), "");
                        }
                    }
                    else if (r.TagsWhat == LookupText(1572))
                    {
                        nodeValue = ruleNode.InnerXml;
                    }
                    else if (r.TagsWhat == LookupText(1592))
                    {
                        nodeValue = ruleNode.Name;
                    }
                    else if (ruleNode.Attributes[r.Property] != null)
                    {
                        nodeValue = ruleNode.Attributes[r.Property].Value;
                    }
                    // An empty value, including a missing attribute, skips the comparison. IsOK
                    // then stays -1 and the rule passes only through its or-rules.
                    if (nodeValue != "")
                    {
                        r.IsOK = this.Predicates(nodeValue, r.Predicate, r.Value1, r.Value2) ? 1 : 0;
                    }
                }
                catch (Exception)
                {
                }
            }

            return r.IsOK == 1 || orRuleRslt;
        }
        /// <summary>
        /// 找到节点之后第一个指定名称的兄弟节点
        /// </summary>
        /// <param name="xnAncestor"></param>
        /// <param name="NextTagName"></param>
        /// <returns></returns>
        private XmlNode GetNextNode(XmlNode xnAncestor, string NextTagName)
        {
            // Finds the node's own position among its parent's children, then scans the later
            // siblings and returns the first whose name equals NextTagName, or null. Example: with
            // siblings a, b, c, b and the node at a, asking for b returns the second child, not
            // the fourth.
            int i = 0, j;
            XmlNodeList siblings = xnAncestor.ParentNode.ChildNodes;

            for (j = 0; j < siblings.Count; j++)
            {
                if (siblings[j] == xnAncestor)
                {
                    i = j + 1;
                    break;
                }
            }
            for (; i < siblings.Count; i++)
            {
                if (siblings[i].Name == NextTagName)
                {
                    return siblings[i];
                }
            }

            return null;
        }
        /// <summary>
        /// A depth-first search in document order that returns the first node named DescendantName,
        /// counting the start node itself. A null input gives null, so callers may pass the result
        /// of GetNextNode directly.
        /// </summary>
        private XmlNode GetDescendantNode(XmlNode xnAncestor, string DescendantName)
        {
            if (xnAncestor == null)
            {
                return null;
            }
            if (xnAncestor.Name == DescendantName)
            {
                return xnAncestor;
            }
            foreach (XmlNode xn in xnAncestor.ChildNodes)
            {
                if (xn.Name == DescendantName)
                {
                    return xn;
                }
                XmlNode xnFoundDescendant = GetDescendantNode(xn, DescendantName);
                if (xnFoundDescendant != null)
                {
                    return xnFoundDescendant;
                }
            }

            return null;
        }
        /// <summary>
        /// Collects every node named DescendantName in document order, the start node included. A
        /// matching child is added by its parent's loop; when the recursion reaches it, the
        /// Contains check stops a second add. So a start node with two matching children yields
        /// exactly those two.
        /// </summary>
        private void GetDescendantNode(XmlNode xnAncestor,
                string DescendantName, ref List<XmlNode> xnRefList)
        {
            if(xnAncestor.Name == DescendantName&&!xnRefList.Contains(xnAncestor))
            {
                xnRefList.Add(xnAncestor);
            }
            foreach (XmlNode xn in xnAncestor.ChildNodes)
            {
                if (xn.Name == DescendantName)
                {
                    xnRefList.Add(xn);
                }
                GetDescendantNode(xn, DescendantName, ref xnRefList);
            }
        }
        /// <summary>
        /// 得到结点个数
        /// </summary>
        /// <param name="xd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        private int GetNodeCount(XmlDocument xd, Rule r)
        {
            // No document counts as 0.
            if (xd == null) return 0;
            int count = 0;
            XmlNodeList xnAn;

            // Without a tag condition, the count is the number of elements named Tag anywhere in
            // the document.
            if (r.TagCondition == null)
            {
                xnAn = xd.GetElementsByTagName(r.Tag);
                if (xnAn == null)
                {
                    return 0;
                }
                else
                {
                    return xnAn.Count;
                }
            }
            List<XmlNode> xmlNodeList = new List<XmlNode>();
            // Candidates are all elements named AncestorTag in document order, or last to first
            // with ReverseFind. The first ancestor that meets the condition decides the result.
            xnAn = xd.GetElementsByTagName(r.TagCondition.AncestorTag);
            foreach (XmlNode xn in xnAn)
            {
                xmlNodeList.Add(xn);
            }
            if (r.TagCondition.ReverseFind)
            {
                xmlNodeList.Reverse();
            }

            foreach (XmlNode xn in xmlNodeList)
            {
                bool isConditionMet = false;
                List<XmlNode> xnRefList = new List<XmlNode>();
                // RefTag nodes under the ancestor are tested in turn, the ancestor itself included
                // when it has that name. The RefsWhat text from LookupText(1524) tests inner text,
                // and the one from LookupText(1604) tests attribute RefAttr.
                GetDescendantNode(xn, r.TagCondition.RefTag, ref xnRefList);
                foreach (XmlNode xnRef in xnRefList)
                {
                    if (r.TagCondition.RefsWhat == LookupText(1524))
                    {
                        isConditionMet = this.Predicates(xnRef.InnerText, r.TagCondition.Predicate, r.TagCondition.RefValue);
                    }
                    if (r.TagCondition.RefsWhat == LookupText(1604) && xnRef.Attributes[r.TagCondition.RefAttr] != null)
                    {
                        isConditionMet = this.Predicates(xnRef.Attributes[r.TagCondition.RefAttr].Value, r.TagCondition.Predicate, r.TagCondition.RefValue);
                    }
                    if (!isConditionMet)
                    {
                        continue;
                    }
                    // RefShip says where to count Tag nodes: under the ancestor
                    // (LookupText(1626)), under the ancestor's next sibling named NextWhat
                    // (LookupText(1632)), or under the matching reference node (LookupText(1638)).
                    // Any other RefShip moves on to the next ancestor.
                    if (r.TagCondition.RefShip == LookupText(1626))
                    {
                        List<XmlNode> xnDesList = new List<XmlNode>();
                        GetDescendantNode(xn, r.Tag, ref xnDesList);
                        return xnDesList.Count;
                    }
                    if (r.TagCondition.RefShip == LookupText(1632))
                    {
                        XmlNode xnNext = GetNextNode(xn, r.TagCondition.NextWhat);
                        List<XmlNode> xnDesList = new List<XmlNode>();
                        // Without such a following sibling there is nothing to count.
                        if (xnNext != null)
                            GetDescendantNode(xnNext, r.Tag, ref xnDesList);
                        return xnDesList.Count;
                    }
                    if (r.TagCondition.RefShip != LookupText(1638))
                    {
                        break;
                    }
                    if (r.Tag != "")
                    {
                        List<XmlNode> xnDesList = new List<XmlNode>();
                        GetDescendantNode(xnRef, r.Tag, ref xnDesList);
                        return xnDesList.Count;
                    }
                    // With an empty Tag and the LookupText(1638) relation, an ancestor counts once
                    // when it is its own reference node and meets the condition. For example,
                    // three such ancestors that each meet it give 3.
                    if (r.TagCondition.AncestorTag == r.TagCondition.RefTag && xnRef == xn)
                    {
                        count++;
                        continue;
                    }
                    break;
                }
            }
            // Only that empty-Tag case returns the tally; every other path that found nothing
            // gives 0.
            if (r.Tag == "" && r.TagCondition.RefShip == LookupText(1638))
            {
                return count;
            }
            return 0;
        }
        /// <summary>
        /// 找到唯一节点
        /// </summary>
        /// <param name="xd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        private XmlNode GetUniqueNode(XmlDocument xd, Rule r)
        {
            if (xd == null) return null;
            XmlNode retNode=null;
            XmlNodeList xnAn;

            // Without a tag condition, the result is the first element named Tag in document
            // order.
            if (r.TagCondition == null)
            {
                xnAn = xd.GetElementsByTagName(r.Tag);
                retNode = xnAn[0];
                return retNode;
            }
            List<XmlNode> xmlNodeList = new List<XmlNode>();
            xnAn = xd.GetElementsByTagName(r.TagCondition.AncestorTag);
            foreach (XmlNode xn in xnAn)
            {
                xmlNodeList.Add(xn);
            }
            if (r.TagCondition.ReverseFind)
            {
                xmlNodeList.Reverse();
            }

            // An empty RefTag selects by position inside the first candidate ancestor, which is
            // the last one in document order with ReverseFind. Rows are its children named by
            // LookupText(1666) when NextWhat is the LookupText(1644) text, or by LookupText(1678),
            // counted from 1 up to rowIndex. No candidate ancestor makes xmlNodeList[0] throw.
            if (r.TagCondition.RefTag == "")
            {
                XmlNode rowNode = null;
                int rowIndex = 0;
                foreach (XmlNode xnA in xmlNodeList[0].ChildNodes)
                {
                    if ((r.TagCondition.NextWhat == LookupText(1644) && xnA.Name == LookupText(1666)) || xnA.Name == LookupText(1678))
                    {
                        rowIndex++;
                        if (rowIndex == r.TagCondition.rowIndex)
                        {
                            rowNode = xnA;
                            break;
                        }
                    }
                }
                if (rowNode == null)
                {
                    return null;
                }
                // Cells in the chosen row are counted the same way, from 1 up to cIndex, with
                // names from LookupText(1688) or LookupText(1700). Example: rowIndex 2 and cIndex
                // 3 give the third counted cell of the second counted row, and the first Tag node
                // inside it is returned. If no such cell exists, the searches below are tried.
                int cIndex = 0;
                foreach (XmlNode xnC in rowNode.ChildNodes)
                {
                    if ((r.TagCondition.NextWhat == LookupText(1644) && xnC.Name == LookupText(1688)) || xnC.Name == LookupText(1700))
                    {
                        cIndex++;
                        if (cIndex == r.TagCondition.cIndex)
                        {
                            return GetDescendantNode(xnC, r.Tag);
                        }
                    }
                }
            }

            // With exactly one ancestor and the RefsWhat text from LookupText(1706), RefValue is a
            // 1-based position among its RefTag nodes. RefValue 3 with five such nodes takes
            // xnRefList[2] and returns the first Tag node within it; fewer nodes than RefValue
            // gives null.
            if (xmlNodeList.Count == 1 && r.TagCondition.RefsWhat == LookupText(1706))
            {
                List<XmlNode> xnRefList = new List<XmlNode>();
                GetDescendantNode(xmlNodeList[0], r.TagCondition.RefTag, ref xnRefList);
                int RefValue = Utility.ToInt(r.TagCondition.RefValue);
                if (xnRefList.Count >= RefValue)
                {
                    retNode = GetDescendantNode(xnRefList[RefValue - 1], r.Tag);
                }
                return retNode;
            }

            // Otherwise the first ancestor whose reference node meets the condition gives the
            // result by RefShip, as in GetNodeCount. That is the first Tag under the ancestor, the
            // first Tag under its next sibling named NextWhat, or the reference node itself.
            foreach (XmlNode xn in xmlNodeList)
            {
                bool isConditionMet = false;
                List<XmlNode> xnRefList = new List<XmlNode>();
                GetDescendantNode(xn, r.TagCondition.RefTag, ref xnRefList);
                foreach (XmlNode xnRef in xnRefList)
                {
                    if (r.TagCondition.RefsWhat == LookupText(1524))
                    {
                        isConditionMet = this.Predicates(xnRef.InnerText, r.TagCondition.Predicate, r.TagCondition.RefValue);
                    }
                    if (r.TagCondition.RefsWhat == LookupText(1604) && xnRef.Attributes[r.TagCondition.RefAttr] != null)
                    {
                        isConditionMet = this.Predicates(xnRef.Attributes[r.TagCondition.RefAttr].Value, r.TagCondition.Predicate, r.TagCondition.RefValue);
                    }
                    if (!isConditionMet)
                    {
                        continue;
                    }
                    if (r.TagCondition.RefShip == LookupText(1626))
                    {
                        return GetDescendantNode(xn, r.Tag);
                    }
                    if (r.TagCondition.RefShip == LookupText(1632))
                    {
                        XmlNode xnNext = GetNextNode(xn, r.TagCondition.NextWhat);
                        return GetDescendantNode(xnNext, r.Tag);
                    }
                    if (r.TagCondition.RefShip == LookupText(1638))
                    {
                        return xnRef;
                    }
                    // An unknown RefShip skips to the next ancestor.
                    break;
                }
            }
            return null;
        }

        #region 谓词处理函数
        /// <summary>
        /// 调用谓词处理函数
        /// </summary>
        /// <param name="src"></param>
        /// <param name="p"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool Predicates(string src, Predicates p, params string[] args)
        {
            // Unknown predicates return false. The ordered comparisons convert only the bound with
            // ToFloat and pass src as text to Utility.lt and the others; Equal and NotEqual
            // compare the strings exactly.
            bool defaultRet = false;
            switch (p)
            {
                case EVMEVO.Subject.Predicates.Equal:
                    defaultRet = src == args[0];
                    break;
                case EVMEVO.Subject.Predicates.NotEqual:
                    defaultRet = src != args[0];
                    break;
                case EVMEVO.Subject.Predicates.LessThan:
                    defaultRet = Utility.lt(src, Utility.ToFloat(args[0]));
                    break;
                case EVMEVO.Subject.Predicates.GreaterThan:
                    defaultRet = Utility.gt(src, Utility.ToFloat(args[0]));
                    break;
                case EVMEVO.Subject.Predicates.LessEqual:
                    defaultRet = Utility.le(src, Utility.ToFloat(args[0]));
                    break;
                case EVMEVO.Subject.Predicates.GreaterEqual:
                    defaultRet = Utility.ge(src, Utility.ToFloat(args[0]));
                    break;
                case EVMEVO.Subject.Predicates.Between:
                    // Between and NotBetween convert their bounds with ToFloat, as the other
                    // comparisons do. Both ends are inclusive: with bounds 2 and 5, a value of 5
                    // passes Between.
                    if (Utility.ge(src, Utility.ToFloat(args[0])))
                    {
                        defaultRet = Utility.le(src, Utility.ToFloat(args[1]));
                    }
                    else
                    {
                        defaultRet = false;
                    }
                    break;
                case EVMEVO.Subject.Predicates.NotBetween:
                    // NotBetween is true below the lower bound or above the upper one, so a value
                    // equal to either bound fails it; with bounds 2 and 5, a value of 5 fails
                    // NotBetween.
                    defaultRet = Utility.lt(src, Utility.ToFloat(args[0]));
                    defaultRet = defaultRet ? defaultRet : Utility.gt(src, Utility.ToFloat(args[1]));
                    break;
                case EVMEVO.Subject.Predicates.Contain:
                    // Contain and NotContain both ignore letter case through ToLower.
                    defaultRet = src.ToLower().Contains(args[0].ToLower());
                    break;
                case EVMEVO.Subject.Predicates.NotContain:
                    defaultRet = !src.ToLower().Contains(args[0].ToLower());
                    break;
                case EVMEVO.Subject.Predicates.ContainFile:
                    // For the file predicates, src is a folder path and args[0] a file-name
                    // pattern searched in all subfolders.
                    defaultRet = Directory.GetFiles(src, args[0], SearchOption.AllDirectories).Length != 0;
                    break;
                case EVMEVO.Subject.Predicates.NotContainFile:
                    defaultRet = Directory.GetFiles(src, args[0], SearchOption.AllDirectories).Length == 0;
                    break;
                default:
                    break;
            }
            return defaultRet;
        }

        #endregion
        #endregion

        public override string UserAnswer
        {
            get
            {
                switch (Type)
                {
                    // For the three office operation types, reading UserAnswer also sets
                    // UserAnswerFilePath to AnswerFileName under the base folder, which UserScore
                    // relies on. The path is returned only when the file exists.
                    case QuestionType.WordOper:
                    case QuestionType.ExcelOper:
                    case QuestionType.PPTOper:
                        UserAnswerFilePath = EVMEVO.BaseClass.Environment.BaseFolder + "\\" + AnswerFileName;
                        return File.Exists(UserAnswerFilePath) ? UserAnswerFilePath : "";
                }
                return base.UserAnswer;
            }
            set
            {
                base.UserAnswer = value;
            }
        }

        /// <summary>
        /// Returns the text stored under a numeric key through another class. The query, column
        /// names, tag names and mode texts compared throughout this class come from here, so
        /// changing a key changes what matches.
        /// </summary>
        private static string LookupText(int index)
        {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(index);
        }
    }
}
