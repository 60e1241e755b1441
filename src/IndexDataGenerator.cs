using Agilent.B1500.DataModels;
using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Implements built-in 'Index' measurement data generator.
	/// </summary>
	public class IndexDataGenerator : ChannelDataGenerator
	{
		/// <summary>
		/// 独自データのデフォルト値で実行時初期化する
		/// </summary>
		public IndexDataGenerator()
			: this(CreateDatum("Index", 1, 2))
		{
		}

		/// <summary>
		/// 独自データを指定して実行時初期化する
		/// </summary>
		/// <param name="datumDscr">Datum descriptor to be created.</param>
		/// <exception cref="System.ArgumentNullException">datum is null.</exception>
		/// <exception cref="System.ArgumentException">Datum range is missing.</exception>
		/// <see cref="Agilent.B1500.DataModels.DatumDescriptor"/>
		public IndexDataGenerator(DatumDescriptor datumDscr)
			: base(datumDscr)
		{
			// The first Generate returns the range minimum rounded to the nearest integer; with
			// the default descriptor that gives 1, 2, 3 and so on.
			index = (int)Math.Round(datumDscr.Range.MinValue.Value);
		}

		/// <summary>
		/// Generates a value as data generation result.
		/// </summary>
		/// <returns>Value generated in the channel primitive.</returns>
		public override IQualifiedDouble Generate()
		{
			// The counter is post-incremented and never reset or bounded by the range maximum, so
			// values keep rising past it.
			return new QualifiedDouble(index++, int.MaxValue, 1.0, validity);
		}

		/// <summary>
		/// Creates a new datum descriptor by specified parameters.
		/// </summary>
		/// <param name="name">Datum name</param>
		/// <param name="minimum">Range minimum</param>
		/// <param name="maximum">Range maximum</param>
		/// <returns>Created datum descriptor</returns>
		public static DatumDescriptor CreateDatum(string name, int minimum, int maximum)
		{
			// Integral values at both ends keep the range whole-numbered, matching the integer
			// counter.
			QualifiedDoubleRange range = new QualifiedDoubleRange(
				new IntegralQualifiedDouble(minimum), new IntegralQualifiedDouble(maximum));
			return new DatumDescriptor(name, null, PhysicalUnit.None, range);
		}
		
		// 内部用変数
		private int index;

		// 正常の信頼レベル
		private static readonly ValidValidityQualifier validity
			= new ValidValidityQualifier();
	}
}
