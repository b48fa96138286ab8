using System;

namespace MatrixEquation
{
    /// <summary>
    /// Least-squares polynomial fit y = a0 + a1*x + ... + an*x^n through the points (x[i], y[i]).
    /// GetResult gives the coefficients, constant first: for order 1, [0] is the intercept and
    /// [1] the slope.
    /// </summary>
    public class MatrixEquation
    {
        private double[] result = new double[0];

        public MatrixEquation()
        {
        }

        public MatrixEquation(double[] x, double[] y, int order)
        {
            int n = order + 1;
            // Normal equations: sum(x^(i+j)) * a[j] = sum(y * x^i)
            double[,] a = new double[n, n + 1];
            int count = Math.Min(x.Length, y.Length);
            for (int k = 0; k < count; k++)
            {
                double[] powers = new double[2 * n - 1];
                powers[0] = 1;
                for (int p = 1; p < powers.Length; p++) powers[p] = powers[p - 1] * x[k];
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++) a[i, j] += powers[i + j];
                    a[i, n] += y[k] * powers[i];
                }
            }
            result = Solve(a, n);
        }

        public double[] GetResult()
        {
            return result;
        }

        /// <summary>
        /// Gaussian elimination with partial pivoting on the augmented matrix a (n rows, n+1
        /// columns). A coefficient the points cannot determine (zero pivot, e.g. all x equal) is 0.
        /// </summary>
        private static double[] Solve(double[,] a, int n)
        {
            double eps = 0;
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++) eps = Math.Max(eps, Math.Abs(a[i, j]));
            eps *= 1e-12;
            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < n; r++)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col])) pivot = r;
                for (int c = 0; c <= n; c++)
                {
                    double t = a[col, c]; a[col, c] = a[pivot, c]; a[pivot, c] = t;
                }
                if (Math.Abs(a[col, col]) <= eps) continue;
                for (int r = col + 1; r < n; r++)
                {
                    double f = a[r, col] / a[col, col];
                    for (int c = col; c <= n; c++) a[r, c] -= f * a[col, c];
                }
            }
            double[] coef = new double[n];
            for (int i = n - 1; i >= 0; i--)
            {
                if (Math.Abs(a[i, i]) <= eps) continue;
                double s = a[i, n];
                for (int j = i + 1; j < n; j++) s -= a[i, j] * coef[j];
                coef[i] = s / a[i, i];
            }
            return coef;
        }
    }
}
