/*
 * Tests for the integration records and the Marquardt fitter's report. The records must deep-copy,
 * clone, and travel through Stack and Queue round trips in a data file. A fresh fitter's
 * statistics must describe zero steps, and the derivative selectors must carry the values 1, 0 and
 * −1.
 */
using System.IO;
using Galnelin.Core;
using Galnelin.Data;
using Galnelin.Math;
using Xunit;
using static Galnelin.Tests.Support;

namespace Galnelin.Tests
{
	public class MathTests
	{
		[Fact]
		public void IntegrationRecordsCopyCloneAndTravelInContainers()
		{
			var d = new Integrals.DatumMatrix();
			d.a.Set(1);
			d.b.Set(2);
			d.soln = Matrices.MatrixReal64ToMatrix(new double[,] { { 1, 2 }, { 3, 4 } });
			var copy = (Integrals.DatumMatrix)d.Copy();
			var clone = (Integrals.DatumMatrix)d.Clone();
			// Copy is deep: changing d afterwards leaves copy.soln[1, 1] at 1.
			d.soln[1, 1] = Numbers.Real64ToNumber(9);
			Assert.Equal(1.0, copy.soln[1, 1].Get());
			Assert.Equal(2.0, clone.b.Get());
			// The clone keeps the bounds, and its solution reads 0 at [2, 2].
			Assert.Equal(0.0, clone.soln[2, 2].Get());

			var s = new Stack();
			s.Push(copy);
			var v = new Integrals.DatumArray();
			v.soln = Arrays.ArrayReal64ToArray(new double[] { 5, 6 });
			var q = new Queue();
			q.Push(v);
			var s2 = new Stack();
			// Each loading container gets a prototype of the record type that it will read back.
			s2.Configure(new Integrals.DatumMatrix());
			var q2 = new Queue();
			q2.Configure(new Integrals.DatumArray());
			WriteThenRead("records", bw => { s.Store(bw); q.Store(bw); }, br => { s2.Load(br); q2.Load(br); });
			var m = (Integrals.DatumMatrix)s2.Pop();
			Assert.Equal((1.0, 2.0), (m.a.Get(), m.b.Get()));
			Assert.True(Matrices.op_Equality(m.soln, copy.soln));
			Assert.Equal(6.0, ((Integrals.DatumArray)q2.Pop()).soln[2].Get());
		}

		[Fact]
		public void MarquardtStatisticsReportsTheInitialState()
		{
			var fit = new NewtonRaphson.Marquardt(0);
			StreamWriter sw = null;
			TextFiles.OpenWriter("marquardt", ref sw);
			fit.Statistics(sw);
			TextFiles.CloseWriter(sw);
			StreamReader sr = null;
			TextFiles.OpenReader("marquardt", ref sr);
			string text = sr.ReadToEnd();
			TextFiles.CloseReader(sr);
			Assert.Equal("It took  0 iteration steps\nof which 0 were repeats.\nThe objective function history was:\n"
				+ "step   objective function\n   0      0.000000000000000E+000 \n", text);
		}

		[Fact]
		public void DerivativeSelectorsAreForwardCentralBackward()
		{
			Assert.Equal(new[] { 1.0, 0.0, -1.0 }, new[] { Derivatives.forward.Get(), Derivatives.central.Get(), Derivatives.backward.Get() });
		}
	}
}
