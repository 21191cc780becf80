// Stand-in for the third-party Bezier spline helper: control points of a smooth curve through given knots.
using UnityEngine;

public static class BezierSpline
{
    /// <summary>
    /// Control points of the cubic Bezier segments of the C2-smooth open spline through knots
    /// (zero curvature at both ends); segment i runs knots[i], first[i], second[i], knots[i+1].
    /// </summary>
    public static void GetCurveControlPoints(Vector2[] knots, out Vector2[] firstControlPoints, out Vector2[] secondControlPoints)
    {
        int n = knots.Length - 1;
        if (n < 1)
        {
            firstControlPoints = new Vector2[0];
            secondControlPoints = new Vector2[0];
            return;
        }
        firstControlPoints = new Vector2[n];
        secondControlPoints = new Vector2[n];
        if (n == 1)
        {
            // One segment: a straight line through its third points.
            firstControlPoints[0] = new Vector2((2 * knots[0].x + knots[1].x) / 3, (2 * knots[0].y + knots[1].y) / 3);
            secondControlPoints[0] = new Vector2(2 * firstControlPoints[0].x - knots[0].x, 2 * firstControlPoints[0].y - knots[0].y);
            return;
        }
        // Tridiagonal system for the first control points P1[i]:
        //   2 P1[0] + P1[1] = K0 + 2 K1
        //   P1[i-1] + 4 P1[i] + P1[i+1] = 4 K[i] + 2 K[i+1]
        //   2 P1[n-2] + 7 P1[n-1] = 8 K[n-1] + K[n]
        // solved by forward elimination and back substitution.
        double[] c = new double[n];
        double[] x = new double[n];
        double[] y = new double[n];
        for (int i = 0; i < n; i++)
        {
            double a = i == 0 ? 0 : i == n - 1 ? 2 : 1;
            double b = i == 0 ? 2 : i == n - 1 ? 7 : 4;
            double rx, ry;
            if (i == 0)
            {
                rx = knots[0].x + 2.0 * knots[1].x;
                ry = knots[0].y + 2.0 * knots[1].y;
            }
            else if (i == n - 1)
            {
                rx = 8.0 * knots[n - 1].x + knots[n].x;
                ry = 8.0 * knots[n - 1].y + knots[n].y;
            }
            else
            {
                rx = 4.0 * knots[i].x + 2.0 * knots[i + 1].x;
                ry = 4.0 * knots[i].y + 2.0 * knots[i + 1].y;
            }
            double m = b - (i == 0 ? 0 : a * c[i - 1]);
            c[i] = 1 / m;
            x[i] = (rx - (i == 0 ? 0 : a * x[i - 1])) / m;
            y[i] = (ry - (i == 0 ? 0 : a * y[i - 1])) / m;
        }
        for (int i = n - 2; i >= 0; i--)
        {
            x[i] -= c[i] * x[i + 1];
            y[i] -= c[i] * y[i + 1];
        }
        // Second control points from C1 smoothness at each inner knot, and zero curvature at the end.
        for (int i = 0; i < n; i++)
        {
            firstControlPoints[i] = new Vector2((float)x[i], (float)y[i]);
            secondControlPoints[i] = i < n - 1
                ? new Vector2((float)(2 * knots[i + 1].x - x[i + 1]), (float)(2 * knots[i + 1].y - y[i + 1]))
                : new Vector2((float)((knots[n].x + x[n - 1]) / 2), (float)((knots[n].y + y[n - 1]) / 2));
        }
    }
}
