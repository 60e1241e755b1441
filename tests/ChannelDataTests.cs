/*
 * Exercises the channel data generators: a set that reads one value per generator on each call, an
 * index generator that counts up and a timestamp generator that counts seconds. The generators
 * keep their state between reads, so values carry on from one Read to the next whatever form of
 * Read is used.
 */
using System;
using System.Threading;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Xunit;

namespace Spa.Primitives.Tests
{
	public class ChannelDataTests
	{
		[Fact]
		public void SetReadsOneSamplePerGeneratorInOrderIntoRowBlockAndCollection()
		{
			ChannelDataGeneratorSet set = new ChannelDataGeneratorSet(new IndexDataGenerator());
			set.Add(new TimeStampDataGenerator());
			Assert.Equal(2, set.DatumDscrs.Count);
			Assert.Equal("Index", set.DatumDscrs[0].Name);
			Assert.Equal("Time", set.DatumDscrs[1].Name);
			DatumDescriptorSet clone = set.CloneDatumDscrs();
			Assert.NotSame(set.DatumDscrs, clone);
			Assert.Equal("Time", clone[1].Name);
			Assert.False(set.DataEnded);

			IQualifiedDouble[] row = new IQualifiedDouble[3];
			// Read returns the number of values written, here 2, and starts at slot 1, so slot 0
			// stays null.
			Assert.Equal(2, set.Read(0, row, 1));
			Assert.Null(row[0]);
			Assert.Equal(1.0, row[1].Value);
			Assert.True(row[2].Value >= 0.0);

			IQualifiedDouble[][] block = { new IQualifiedDouble[2], new IQualifiedDouble[2] };
			// The block form fills one row per inner array, and the index goes on to 2 and 3 after
			// the first read's 1.
			Assert.Equal(2, set.Read(0, block, 0));
			Assert.Equal(2.0, block[0][0].Value);
			Assert.Equal(3.0, block[1][0].Value);
			Assert.True(block[1][1].Value >= block[0][1].Value);

			IQualifiedDoubleCollection values = set.Read(0);
			Assert.Equal(2, values.Count);
			Assert.Equal(4.0, values[0].Value);
		}

		[Fact]
		public void SetRefusesRepeatedNamesAndNullGeneratorsAndStaysAsItWas()
		{
			ChannelDataGeneratorSet set = new ChannelDataGeneratorSet(new IndexDataGenerator());
			DuplicateDataNameException e = Assert.Throws<DuplicateDataNameException>(
				() => set.Add(new IndexDataGenerator()));
			Assert.Contains("Index", e.Message);
			Assert.Throws<ArgumentNullException>(() => set.Add(null));
			Assert.Equal(1, set.DatumDscrs.Count);
			// Both refused Adds leave the set with its single generator.
			Assert.Equal(1, set.Read(0).Count);

			Assert.Throws<DuplicateDataNameException>(() => new ChannelDataGeneratorSet(
				new TimeStampDataGenerator(), new TimeStampDataGenerator()));
			// A null element throws exactly ArgumentException, while a null array throws
			// ArgumentNullException.
			Assert.Throws<ArgumentException>(() => new ChannelDataGeneratorSet(
				new IndexDataGenerator(), null));
			Assert.Throws<ArgumentNullException>(
				() => new ChannelDataGeneratorSet((ChannelDataGenerator[])null));
		}

		[Fact]
		public void IndexCountsUpFromTheRoundedRangeMinimum()
		{
			IndexDataGenerator byDefault = new IndexDataGenerator();
			Assert.Equal(PhysicalUnit.None, byDefault.DatumDscr.Unit);
			Assert.Equal(1.0, byDefault.Generate().Value);
			Assert.Equal(2.0, byDefault.Generate().Value);

			QualifiedDoubleRange range = new QualifiedDoubleRange(
				new QualifiedDouble(4.6, 3, 0.1, new ValidValidityQualifier()),
				new IntegralQualifiedDouble(5));
			IndexDataGenerator custom = new IndexDataGenerator(
				new DatumDescriptor("Step", null, PhysicalUnit.None, range));
			// A range minimum of 4.6 gives a first value of 5.
			Assert.Equal(5.0, custom.Generate().Value);
			Assert.Equal(6.0, custom.Generate().Value);
			// CreateDatum with bounds -3 and 0 makes the count start at -3.
			Assert.Equal(-3.0, new IndexDataGenerator(
				IndexDataGenerator.CreateDatum("Down", -3, 0)).Generate().Value);
		}

		[Fact]
		public void TimeStampCountsSecondsFromTheFirstGenerateCappedByTheLimit()
		{
			TimeStampDataGenerator clock = new TimeStampDataGenerator();
			Assert.Equal(PhysicalUnit.Time, clock.DatumDscr.Unit);
			// The sleep comes before the first Generate, and the value is then expected to be
			// under 0.15 s, so the clock starts at the first Generate and not at construction.
			Thread.Sleep(200);
			double first = clock.Generate().Value;
			Assert.InRange(first, 0.0, 0.15);
			Thread.Sleep(20);
			Assert.True(clock.Generate().Value > first);

			TimeStampDataGenerator capped = new TimeStampDataGenerator(
				TimeStampDataGenerator.CreateDatum("T", 0d, 1d), () => 0.001);
			capped.Generate();
			Thread.Sleep(20);
			Assert.Equal(0.001, capped.Generate().Value);
		}
	}
}
