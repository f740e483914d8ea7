using System.Drawing;

namespace MellaVia
{
    /// <summary>
    /// 弹幕项目（承载坐标、计算数据等）
    /// </summary>
    class BarrageItem
    {
        #region 弹幕坐标
        /// <summary>左</summary>
        public int Left { get; set; }
        /// <summary>上</summary>
        public int Top { get; set; }
        #endregion

        /// <summary>文字</summary>
        public string Text { get; set; }
        /// <summary>画刷</summary>
        public Brush Brush { get; set; }


        #region 计算数据（弹幕起始时间、弹幕大小（宽度、高度））
        /// <summary>起始时间</summary>
        public int StartTime { get; set; }


        /// <summary>弹幕大小（宽度、高度）</summary>
        public Size Size { get; set; }
        #endregion
    }
}
