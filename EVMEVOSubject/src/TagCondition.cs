using System;

namespace EVMEVO.Subject
{
    /// <summary>
    /// Refines which tag occurrence a rule tests. It names an ancestor, a reference tag and their
    /// relation, and whether to search upward.
    /// </summary>
    public class TagCondition
    {
        /// <summary>
        /// 被检测节点的祖先节点名称
        /// </summary>
        public string AncestorTag;

        /// <summary>
        /// 检测的参照节点名或简写
        /// </summary>
        public string RefTag;

        /// <summary>
        /// 检测节点与参照节点的关系
        /// </summary>
        public string RefsWhat;

        /// <summary>
        /// 特征属性检测时判断的属性名
        /// </summary>
        public string RefAttr;

        /// <summary>
        /// 检测节点与参照节点的某属性关系
        /// </summary>
        public Predicates Predicate;

        /// <summary>
        /// 检测节点与参照节点的某属性值关系
        /// </summary>
        public string RefValue;

        /// <summary>
        /// 检测节点与参照节点属性相等时应增设的可检测节点名称或简写
        /// </summary>
        public string RefShip;

        /// <summary>
        /// 检测节点与参照节点的上升或下降关系
        /// </summary>
        public string NextWhat;

        /// <summary>
        /// 是否从下往上反向查找
        /// </summary>
        public bool ReverseFind;

        /// <summary>
        /// 行索引
        /// </summary>
        public int rowIndex;

        /// <summary>
        /// 行内位置索引
        /// </summary>
        public int cIndex;

        /// <summary>
        /// 初始化 TagCondition 类的实例
        /// </summary>
        public TagCondition()
        {
            // By default the search runs forward, from top to bottom.
            this.ReverseFind = false;
            // The row and in-row indexes start at -1, meaning no position has been set yet. A real
            // row or in-row position is never negative.
            this.rowIndex = -1;
            this.cIndex = -1;
        }
    }
}
