using UnityEngine;

namespace UnityDLL.GameLogic.Common
{
    /// <summary>
    /// 贝塞尔曲线：全部控制点组成控制多边形，t = 0 在第一个点，t = 1 在最后一个点
    /// </summary>
    public class Bezier
    {
        Vector2[] points;
        /// <summary>
        /// 上一次 GetPos 的参数和位置
        /// </summary>
        float lastT;
        Vector2 lastPos;

        public Bezier(Vector2[] points)
        {
            SetPoints(points);
        }

        public void SetPoints(Vector2[] points)
        {
            this.points = points;
        }

        /// <summary>
        /// 上一次 GetPos 取的点（参数和位置）
        /// </summary>
        public TP GetTP()
        {
            return new TP { t = lastT, p = lastPos };
        }

        /// <summary>
        /// 曲线上参数 t（0 到 1）处的点：de Casteljau 逐层插值
        /// </summary>
        public Vector2 GetPos(float t)
        {
            Vector2[] p = (Vector2[])points.Clone();
            for (int n = p.Length - 1; n > 0; n--)
            {
                for (int i = 0; i < n; i++)
                {
                    p[i] = new Vector2(p[i].x + (p[i + 1].x - p[i].x) * t, p[i].y + (p[i + 1].y - p[i].y) * t);
                }
            }
            lastT = t;
            lastPos = p[0];
            return p[0];
        }
    }
}
