using Agilent.B1500.DataModels;
using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Base class of service invocation based channel data generator.
	/// </summary>
	/// <remarks>
	/// This is a helper class forming component's data generation. Each component
	/// data generation are decomposed into channel level data generation, and the
	/// results stored in multiple instance of this class are worked by instances of
	/// the class ChannelDataGeneratorSet. Please see documentation about
	/// ChannelDataGeneratorSet. ChannelDataGeneratorSet is used to implement data
	/// generation instances in the IChannelDataReader interface.
	/// </remarks>
	public abstract class ChannelDataGenerator
	{
		/// <summary>
		/// Delegate type used specifying prober data acquisition function.
		/// </summary>
		public delegate int IndexQuery();
		/// <summary>
		/// 正常状態
		/// </summary>
		protected static readonly ValidityQualifier normalState 
			= new ValidityQualifier(true, string.Empty);

		/// <summary>
		/// Never null after construction; both constructors route through Verify.NotNull, so
		/// DatumDscr can be read without a check.
		/// </summary>
		private DatumDescriptor datumDscr;

		/// <summary>
		/// Initializes a new instance of the ChannelDataGenerator class by using
		/// all default values.
		/// </summary>
		protected ChannelDataGenerator()
			: this(new DatumDescriptor())
		{
		}

		/// <summary>
		/// Initializes a new instance of the ChannelDataGenerator class by using
		/// specified values.
		/// </summary>
		/// <param name="datumDscr">Datum descriptor to be created.</param>
		/// <exception cref="System.ArgumentNullException">datum is null.</exception>
		/// <exception cref="System.ArgumentException">Datum range is missing.</exception>
		/// <see cref="Agilent.B1500.DataModels.DatumDescriptor"/>
		protected ChannelDataGenerator(DatumDescriptor datumDscr)
		{
			// The descriptor is held by reference, so later changes to it are seen by DatumDscr.
			this.datumDscr = Verify.NotNull(datumDscr);
		}

		/// <summary>
		/// Gets the datum descriptor.
		/// </summary>
		public DatumDescriptor DatumDscr
		{
			get { return datumDscr; }
		}

		/// <summary>
		/// Gets the validity qualifier representing normal state.
		/// </summary>
		protected ValidityQualifier NormalState
		{
			// One shared static instance serves every generator; derived classes can return it
			// without allocating a qualifier per sample.
			get { return normalState; }
		}

		/// <summary>
		/// Generates a value as data generation result. 
		/// </summary>
		/// <returns>Value generated in the channel primitive.</returns>
		public abstract IQualifiedDouble Generate();
	}
}
