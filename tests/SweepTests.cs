/*
 * Checks the sweep scales: lookup by exact name, ordering and equality by name, and the scale
 * sets. It also covers exponential point counts and sample points, linear step width and step
 * count, and the cap on total IV sweep points.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Xunit;

namespace Spa.Primitives.Tests
{
	public class SweepTests
	{
		private static QualifiedDouble Q(double value, double resolution)
		{
			return new QualifiedDouble(value, 4, resolution, new ValidValidityQualifier());
		}

		[Fact]
		public void ScalesAreFoundByExactName()
		{
			Assert.Same(SweepScale.Linear, SweepScale.FindInSet("LINEAR"));
			Assert.Same(SweepScale.Log10, SweepScale.FindInSet("LOG10"));
			Assert.Same(SweepScale.Log25, SweepScale.FindInSet("LOG25"));
			Assert.Same(SweepScale.Log50, SweepScale.FindInSet("LOG50"));
			Assert.Null(SweepScale.FindInSet("log10"));
			Assert.Null(SweepScale.FindInSet(null));
			Assert.Equal(new IDescriptor[] { SweepScale.Linear },
				((IDescriptorSet)SweepScale.LinearSet).ToArray());
			Assert.Equal(new IDescriptor[] { SweepScale.Log10, SweepScale.Log25, SweepScale.Log50 },
				((IDescriptorSet)SweepScale.LogSet).ToArray());
		}

		[Fact]
		public void SeriesCompareAndEqualByName()
		{
			Assert.True(SweepScale.Linear.CompareTo(SweepScale.Log10) < 0);
			// A new Decadal25Series compares equal to the shared LOG25 instance, so comparison
			// goes by name and not by identity.
			Assert.Equal(0, new Decadal25Series().CompareTo(SweepScale.Log25));
			Assert.Equal(1, SweepScale.Log10.CompareTo(null));
			// Null sorts first and gives 1; an argument that is not a series throws
			// ArgumentException.
			Assert.Throws<ArgumentException>(() => SweepScale.Log10.CompareTo("LOG10"));
			Assert.True(SweepScale.Log50.Equals(new Decadal50Series()));
			Assert.False(SweepScale.Log50.Equals("LOG50"));
			Assert.Equal(SweepScale.Log50.GetHashCode(), new Decadal50Series().GetHashCode());
		}

		[Fact]
		public void SeriesSetFindsByNameAndCopies()
		{
			Assert.Throws<ArgumentNullException>(() => new SeriesSet(SweepScale.Linear, null));
			SeriesSet set = SweepScale.LogSet;
			// IndexOf and Contains use equality, so new instances are found.
			Assert.Equal(1, set.IndexOf(new Decadal25Series()));
			Assert.Equal(-1, set.IndexOf(SweepScale.Linear));
			Assert.True(set.Contains(new Decadal50Series()));
			Assert.False(set.Contains(SweepScale.Linear));

			SeriesSet copy = (SeriesSet)set.Clone();
			Assert.NotSame(set, copy);
			Assert.Equal(3, copy.Count);
			Assert.Same(set[2], copy[2]);
			IDescriptor[] array = ((IDescriptorSet)set).ToArray();
			array[0] = SweepScale.Linear;
			// ToArray returns a copy, and writing to it leaves the set as it was.
			Assert.Same(SweepScale.Log10, set[0]);
		}

		[Fact]
		public void ExponentialSampleCounts()
		{
			// Three decades at 10 steps each give 30 steps, plus the start: 31.
			Assert.Equal(31, ((ExponentialSeries)SweepScale.Log10).CalcSampleCount(1, 1000));
			// One decade at 25 steps gives 26 points, and a descending range counts the same; both
			// ends negative also work.
			Assert.Equal(26, new Decadal25Series().CalcSampleCount(10, 1));
			Assert.Equal(51, new Decadal50Series().CalcSampleCount(-1, -10));
			Assert.Equal(1, new Decadal10Series().CalcSampleCount(5, 5));
			// A zero end, or ends of different sign, give -1.
			Assert.Equal(-1, new Decadal10Series().CalcSampleCount(0, 10));
			Assert.Equal(-1, new Decadal10Series().CalcSampleCount(-1, 10));
			Assert.Equal(-1, ExponentialSeries.CalcSampleCount(1, 10, 0));
			// log10(10.5) is about 1.02 decades; times 3 that is about 3.06 steps, rounded up to
			// 4, plus the start: 5.
			Assert.Equal(5, ExponentialSeries.CalcSampleCount(1, 10.5, 3));
		}

		[Fact]
		public void SamplePoints()
		{
			// Points are geometric: three points from 1 to 100 are 1, 10 and 100, so index 1 gives
			// 10.
			Assert.Equal(10.0, ExponentialSeries.Sample(1, 100, 3, 1), 9);
			Assert.Equal(-10.0, ExponentialSeries.Sample(-1, -100, 3, 1), 9);
			// Mixed signs or a zero end give NaN rather than an exception.
			Assert.True(double.IsNaN(ExponentialSeries.Sample(-1, 100, 3, 1)));
			Assert.True(double.IsNaN(ExponentialSeries.Sample(0, 100, 3, 1)));
			Assert.Equal(5.0, ExponentialSeries.Sample(5, 5, new Decadal10Series().CalcSampleCount(5, 5), 0), 9);
			Assert.Equal(0.0, LinearSeries.Sample(0, 10, 3, 0));
			Assert.Equal(5.0, LinearSeries.Sample(0, 10, 3, 1));
			Assert.Equal(10.0, LinearSeries.Sample(0, 10, 3, 2));
		}

		[Fact]
		public void CalcStepWidthDividesTheSpanAndTakesTheLargerEndsFormat()
		{
			int step = 11;
			// (1 - 0) / (11 - 1) gives 0.1, and the step count stays 11.
			IQualifiedDouble width = LinearSweepStepResolver.CalcStepWidth(Q(0, 1e-3), Q(1, 1e-3), ref step);
			Assert.Equal(0.1, width.Value, 12);
			Assert.Equal(11, step);

			step = 5;
			width = LinearSweepStepResolver.CalcStepWidth(Q(2, 1e-3), Q(2, 1e-3), ref step);
			Assert.Equal(0.0, width.Value);
			Assert.Equal(1, step);

			step = 1;
			// A count of 1 with distinct ends becomes 2, so the width is the whole span, -3.
			width = LinearSweepStepResolver.CalcStepWidth(Q(0, 1e-3), Q(-3, 1e-3), ref step);
			Assert.Equal(-3.0, width.Value);
			Assert.Equal(2, step);

			step = 101;
			// (10 - 0.1) / 100 = 0.099, and the resolution comes from the end with the larger
			// magnitude, 10, at 1e-2.
			width = LinearSweepStepResolver.CalcStepWidth(Q(0.1, 1e-4), Q(10, 1e-2), ref step);
			Assert.Equal(0.099, width.Value, 12);
			Assert.Equal(1e-2, width.Resolution);
			width = LinearSweepStepResolver.CalcStepWidth(Q(-10, 1e-2), Q(0.1, 1e-4), ref step);
			Assert.Equal(1e-2, width.Resolution);
			// With equal magnitudes, 1 and -1, the test expects 1e-4, which here is the stop's
			// resolution.
			width = LinearSweepStepResolver.CalcStepWidth(Q(-1, 1e-2), Q(1, 1e-4), ref step);
			Assert.Equal(1e-4, width.Resolution);
		}

		/// <summary>
		/// Rows pin the count that SetStepWidth leaves. A null width or equal ends give 1, and a
		/// zero width gives 2. Dividing 1 by 0.25 gives exactly 4 intervals, so 5 points. A width
		/// of 0.3 gives 4 from 9 but 5 from 4, and 0.36 gives 3 from 4.
		/// </summary>
		[Theory]
		[InlineData(null, 0, 1, 7, 1)]
		[InlineData(0.3, 1, 1, 7, 1)]
		[InlineData(0.0, 0, 1, 7, 2)]
		[InlineData(0.3, 0, 1, 9, 4)]
		[InlineData(0.3, 0, 1, 4, 5)]
		[InlineData(0.36, 0, 1, 4, 3)]
		[InlineData(0.25, 0, 1, 5, 5)]
		public void SetStepWidthCorrectsTheStepCount(
			double? widthValue, double start, double stop, int step, int expected)
		{
			IQualifiedDouble width = widthValue.HasValue ? Q(widthValue.Value, 1e-3) : null;
			LinearSweepStepResolver.SetStepWidth(width, Q(start, 1e-3), Q(stop, 1e-3), ref step);
			Assert.Equal(expected, step);
		}

		[Fact]
		public void FixStepWidthAlwaysTakesTheDerivedCount()
		{
			int step = 4;
			LinearSweepStepResolver.FixStepWidth(Q(0.3, 1e-3), Q(0, 1e-3), Q(1, 1e-3), ref step);
			Assert.Equal(4, step);
			step = 9;
			LinearSweepStepResolver.FixStepWidth(Q(0.3, 1e-3), Q(0, 1e-3), Q(1, 1e-3), ref step);
			// SetStepWidth turns 4 into 5 for this width, but FixStepWidth keeps 4 and turns 9
			// into 4.
			Assert.Equal(4, step);
		}

		[Fact]
		public void IvSweepTotalIsCappedAt128128Points()
		{
			// The first call is expected to pass; 128129 with 1 is out of range, and the exception
			// carries the bounds 1 and 128128.
			IvSweepMeasurementTraits.AssertInRange(128, IvSweepMeasurementTraits.SecondarySweep.MaxCount);
			IvSweepMonitoringTotalOutOfRangeException e =
				Assert.Throws<IvSweepMonitoringTotalOutOfRangeException>(
					() => IvSweepMeasurementTraits.AssertInRange(128129, 1));
			Assert.Equal(1, e.Minimum);
			Assert.Equal(128128, e.Maximum);
		}
	}
}
