/*
 * Samples a cubic Bézier spline through the knots into a point array: BezierSpline supplies one
 * control-point pair per segment, and each segment is sampled at evenly spaced parameter values
 * counted from its straight-line length over scale.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// 贝赛尔曲线计算公式
/// </summary>
/// 

public static class BezierCurve
{
	//根据knots获取到贝塞尔曲线；scale表示曲线上的两点间隔小于scale
	public static Vector2[] GetBezierCurve(Vector2[] knots, float scale)
	{
        List<Vector2> points = new List<Vector2> ();
        if (scale < 0.1f)
		{
           throw new System.ArgumentNullException("scale 不能为0或者负数");
        
		}
		Vector2[] firstControlPoints;
		Vector2[] secondControlPoints;
		BezierSpline.GetCurveControlPoints(knots, out firstControlPoints, out secondControlPoints);
		for (int i = 0; i <knots.Length - 1; i++)
        {
            float distance = UT_Helper.CalculateDistance(knots[i], knots[i + 1]);
            // Truncates: length 1.0 and scale 0.3 give count 3, so the knot plus t = 1/3 and 2/3;
            // count 0 or 1 adds only the knot.
            int count = (int)(distance / scale);
            points.Add(knots[i]);
			for (int j = 1; j < count; j++)
			{
                Vector2 P0 = knots[i];
                Vector2 P3 = knots[i + 1];
                Vector2 P1 = firstControlPoints[i];
                Vector2 P2 = secondControlPoints[i];
                Vector2 point = new Vector2();

                float t = (float)j / count;
                point.x = (float)Math.Pow(1 - t, 3) * P0.x + 3 * (float)Math.Pow(1 - t, 2) * t * P1.x + 3 * (1 - t) * (float)Math.Pow(t, 2) * P2.x + (float)Math.Pow(t, 3) * P3.x;
				point.y = (float)Math.Pow(1 - t, 3) * P0.y + 3 * (float)Math.Pow(1 - t, 2) * t * P1.y + 3 * (1 - t) * (float)Math.Pow(t, 2) * P2.y + (float)Math.Pow(t, 3) * P3.y;
                points.Add(point);

            }

        }
        // Each segment adds only its start knot, so the final knot is added here once.
        points.Add(knots[knots.Length - 1]);

        return points.ToArray();

    }
}
