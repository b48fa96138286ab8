/*
 * Checks MatrixEquation's least-squares polynomial fit on exact data: points made from a known
 * line and a known parabola must give back their coefficients, constant term first, in an array of
 * degree + 1 values.
 */
using Xunit;

namespace Program.Tests.MainProgram
{
    public class MatrixEquationTests
    {
        [Fact]
        public void FitsALine()
        {
            // Centre width against length as the width calculation fits it: 1200 + 0.02 * x.
            double[] x = new double[21];
            double[] y = new double[21];
            for (int i = 0; i < x.Length; i++)
            {
                // 21 points from 0 to 10000 in steps of 500.
                x[i] = 500 * i;
                y[i] = 1200 + 0.02 * x[i];
            }
            // Degree 1, so two coefficients: intercept, then slope.
            double[] result = new MatrixEquation.MatrixEquation(x, y, 1).GetResult();
            Assert.Equal(2, result.Length);
            Assert.Equal(1200, result[0], 6);
            Assert.Equal(0.02, result[1], 9);
        }

        [Fact]
        public void FitsAParabola()
        {
            double[] x = new double[21];
            double[] y = new double[21];
            for (int i = 0; i < x.Length; i++)
            {
                // x runs symmetrically from -10 to 10.
                x[i] = i - 10;
                y[i] = 5 + 0.3 * x[i] - 0.25 * x[i] * x[i];
            }
            // Degree 2 gives three coefficients in ascending order of power: 5, 0.3 and -0.25.
            double[] result = new MatrixEquation.MatrixEquation(x, y, 2).GetResult();
            Assert.Equal(3, result.Length);
            Assert.Equal(5, result[0], 9);
            Assert.Equal(0.3, result[1], 9);
            Assert.Equal(-0.25, result[2], 9);
        }
    }
}
