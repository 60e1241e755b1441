using Agilent.B1500.DataModels;
using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Implements built-in 'TimeStamp' measurement data generator.
	/// </summary>
	public class TimeStampDataGenerator : ChannelDataGenerator
	{
		/// <summary>
		/// Delegate type used specifying measurement time limit.
		/// </summary>
		public delegate double LimitQuery();

		/// <summary>
		/// 一つ tick あたりの秒数
		/// </summary>
		private const double perTick = 0.0000001d;

		/// <summary>
		/// 独自データのデフォルト値で実行時初期化する
		/// </summary>
		public TimeStampDataGenerator()
			: this(CreateDatum("Time", 0d, 1d))
		{
		}

		/// <summary>
		/// 独自データを指定して実行時初期化する
		/// </summary>
		/// <param name="datumDscr">Datum descriptor to be created.</param>
		/// <exception cref="System.ArgumentNullException">datum is null.</exception>
		/// <exception cref="System.ArgumentException">Datum range is missing.</exception>
		/// <see cref="Agilent.B1500.DataModels.DatumDescriptor"/>
		public TimeStampDataGenerator(DatumDescriptor datumDscr)
			: 	this(datumDscr, null)
		{
		}

		/// <summary>
		/// 独自データを指定して実行時初期化する
		/// </summary>
		/// <param name="datumDscr">Datum descriptor to be created.</param>
		/// <param name="timeLimitQuery">Provider of the time limit value.</param>
		/// <exception cref="System.ArgumentNullException">datum is null.</exception>
		/// <exception cref="System.ArgumentException">Datum range is missing.</exception>
		/// <see cref="Agilent.B1500.DataModels.DatumDescriptor"/>
		public TimeStampDataGenerator(
			DatumDescriptor datumDscr, LimitQuery timeLimitQuery)
			: base(datumDscr)
		{
			// A null query is replaced by the fallback, so timeLimitQuery is never null.
			this.timeLimitQuery = timeLimitQuery == null
				? new LimitQuery(Fallback) : timeLimitQuery;
			// MinValue is a sentinel meaning not started; the clock starts at the first Generate,
			// not at construction.
			origin = DateTime.MinValue;
		}

		/// <summary>
		/// Generates a value as data generation result.
		/// </summary>
		/// <returns>Value generated in the channel primitive.</returns>
		public override IQualifiedDouble Generate()
		{
			if (origin == DateTime.MinValue)
				origin = DateTime.Now;
			// Ticks are 100 ns, so 10,000,000 ticks give 1.0 s.
			double diffsec = (DateTime.Now.Ticks - origin.Ticks) * perTick;
			// Elapsed time is capped by the limit query. The default limit, double.MaxValue,
			// leaves it uncapped.
			return new QualifiedDouble(
				Math.Min(diffsec, timeLimitQuery()), int.MaxValue, 0.0, validity);
		}

		/// <summary>
		/// Creates a new datum descriptor by specified parameters.
		/// </summary>
		/// <param name="name">Datum name</param>
		/// <param name="minimum">Range minimum</param>
		/// <param name="maximum">Range maximum</param>
		/// <returns>Created datum descriptor</returns>
		public static DatumDescriptor CreateDatum(
			string name, double minimum, double maximum)
		{
			QualifiedDoubleRange range = new QualifiedDoubleRange(
				new QualifiedDouble(minimum, int.MaxValue, 0.0,
				new ValidValidityQualifier()),
				new QualifiedDouble(maximum, int.MaxValue, 0.0,
				new ValidValidityQualifier()));
			return new DatumDescriptor(name, null, PhysicalUnit.Time, range);
		}

		private static double Fallback()
		{
			return double.MaxValue;
		}

		// The provider of time limit value
		private LimitQuery timeLimitQuery;
		// 計測開始を記録する
		private DateTime origin;
		// 正常の信頼レベル
		private static readonly ValidValidityQualifier validity
			= new ValidValidityQualifier();
	}
}
