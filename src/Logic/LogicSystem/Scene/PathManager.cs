/*
 * Samples editor-placed Transform control points into a Bezier curve on the XZ plane, giving other
 * code a fixed-size polyline at a constant height and its length for each path index. Awake sets
 * the static instance and builds the waypoints of every path. Gizmo drawing rebuilds them on each
 * call so the editor view follows moved points. Lookups by an index past the end of the array
 * return null or 0.
 */
using System;
using UnityEngine;
using UnityDLL.GameLogic.Common;

public class PathManager : MonoBehaviour
{
    [Serializable]
    public class BezierPath 
    {
        public BezierPath()
        {
            // The curve starts with null points. GetPoints supplies them before any GetPos call.
            bezierClass = new UnityDLL.GameLogic.Common.Bezier(null);
        }

        public bool show = true;
        public Transform[] points;

        UnityDLL.GameLogic.Common.Bezier bezierClass;
        Vector3[] wayPoints;

        float pathLength;

        public Vector2[] GetPoints()
        {
            Vector2[] pnts = new Vector2[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                pnts[i] = new Vector2(points[i].position.x, points[i].position.z);
            }
            // Besides returning the XZ positions, this loads them into the curve, so BuildWayPoint
            // depends on this side effect.
            bezierClass.SetPoints(pnts);
            return pnts;
        }
        public float GetPathLength()
        {
            return pathLength;
        }
        public void BuildWayPoint()
        {
            wayPoints = new Vector3[PathPointsCount];
            Vector2[] pnts = GetPoints();
            pathLength = 0;
            for (int i = 0; i < PathPointsCount; i++)
            {
                // t runs from 0 to 1 in 49 equal steps; for example, i = 49 gives 49/49 = 1, the
                // end of the curve.
                Vector2 v = bezierClass.GetPos(i / (float)(PathPointsCount - 1));
                wayPoints[i] = new Vector3(v.x, PathHeight, v.y);
                if (i > 0)
                {
                    // The length is the sum of chord lengths between consecutive samples, so it
                    // approximates the curve's arc length.
                    pathLength += Vector3.Distance(wayPoints[i], wayPoints[i - 1]);
                }
            }
        }

        public Vector3[] GetWayPoint()
        {
            return wayPoints;
        }

        public void DrawGizmos()
        {
            if (!show) return;
            for (int j = 0; j < points.Length; j++)
            {
                Gizmos.color = Color.yellow;
                Gizmos.DrawSphere(new Vector3(points[j].position.x, PathHeight, points[j].position.z), 0.15f);
            }
            // Rebuilding here overwrites the waypoints and length that runtime lookups read.
            BuildWayPoint();
            for (int i = 0; i < wayPoints.Length - 1; i++)
            {
                Gizmos.color = Color.green;
                Gizmos.DrawLine(wayPoints[i], wayPoints[i + 1]);
            }
        }
    }

    public const int PathPointsCount = 50;
    public const float PathHeight = 3f;
    public static PathManager instance;
    public BezierPath[] paths;

    void Awake()
    {
        instance = this;
        for (int i = 0; i < paths.Length; i++)
        {
            paths[i].BuildWayPoint();
        }
    }

    void OnDrawGizmos()
    {
        for (int i = 0; i < paths.Length; i++)
        {
            paths[i].DrawGizmos();
        }
    }

    public Vector3[] GetWayPoint(int pathId)
    {
        // Only the upper bound of pathId is checked.
        if (paths.Length <= pathId)
        {
            return null;
        }
        return paths[pathId].GetWayPoint();
    }


    public float GetPathLength(int pathId)
    {
        if (paths.Length <= pathId)
        {
            return 0;
        }
        return paths[pathId].GetPathLength();
    }
}
