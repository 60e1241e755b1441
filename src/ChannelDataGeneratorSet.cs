using System;
using System.Collections;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Calls generators in specification order for data acquisition.
	/// </summary>
	public class ChannelDataGeneratorSet : IChannelDataReader
	{
		/// <summary>
		/// Initializes a new instance of the ChannelDataGeneratorSet class with 
		/// no data generator.
		/// </summary>
		public ChannelDataGeneratorSet()
			: this(new ChannelDataGenerator[0])
		{
		}

		/// <summary>
		/// Initializes a new instance of the ChannelDataGeneratorSet class with 
		/// specific data generator.
		/// </summary>
		/// <param name="generators">Initial data generator set</param>
		/// <exception cref="System.ArgumentNullException">generator param is null.</exception>
		/// <exception cref="System.ArgumentException">generator param contains null element.</exception>
		/// <exception cref="Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.DuplicateDataNameException">Datum name is already used.</exception>
		public ChannelDataGeneratorSet(params ChannelDataGenerator[] generators)
		{
			// Copies the array, so the caller may reuse or change it without affecting this set.
			this.generators = new ArrayList(Verify.ContainsNoNull(generators));
			datumDscrs = new DatumDescriptorSet();
			// Descriptors are added in array order, so generator i and descriptor i describe the
			// same column.
			for (int i = 0; i < generators.Length; i++)
			{
				try
				{
					// DatumDescriptorSet reports a repeated name as ArgumentException; it is
					// turned into the domain exception that names the clashing datum.
					datumDscrs.Add(generators[i].DatumDscr);
				}
				catch (ArgumentException)
				{
					throw new DuplicateDataNameException(generators[i].DatumDscr.Name);
				}
			}
		}

		/// <summary>
		/// Gets the datum descriptors of the generators.
		/// </summary>
		public IDatumDescriptorSet DatumDscrs
		{
			get { return datumDscrs; }
		}

		/// <summary>
		/// Gets a value indicating whether data has ended. Always false.
		/// </summary>
		public bool DataEnded
		{
			// Generators never run out, so a reader loop stops only through its own count or
			// timeout.
			get { return false; }
		}

		/// <summary>
		/// Clears data ended state.
		/// </summary>
		public void ClearDataEnded()
		{
		}

		/// <summary>
		/// Gets a clone of the datum descriptor set.
		/// </summary>
		/// <returns>Cloned datum descriptor set.</returns>
		public DatumDescriptorSet CloneDatumDscrs()
		{
			return datumDscrs.Clone();
		}

		/// <summary>
		/// Appends the specified data generator.
		/// </summary>
		/// <param name="generator">Generator to be appended.</param>
		/// <exception cref="System.ArgumentNullException">generator param is null.</exception>
		/// <exception cref="Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface.DuplicateDataNameException">Datum name is already used.</exception>
		public void Add(ChannelDataGenerator generator)
		{
			Verify.NotNull(generator);
			try
			{
				// The descriptor is registered before the generator is appended, so a duplicate
				// name leaves both lists unchanged and still the same length.
				datumDscrs.Add(generator.DatumDscr);
			}
			catch (ArgumentException)
			{
				throw new DuplicateDataNameException(generator.DatumDscr.Name);
			}
			generators.Add(generator);
		}

		/// <summary>
		/// Reads one data sample. Read method of IChannelDataReader interface.
		/// </summary>
		/// <param name="timeout">Unused.</param>
		/// <param name="buffer">Read buffer.</param>
		/// <param name="offset">Index of array where read data is stored.</param>
		/// <returns>Number of values read.</returns>
		public int Read(int timeout, IQualifiedDouble[] buffer, int offset)
		{
			// Writes generators.Count consecutive slots starting at offset; the buffer must have
			// room, or an IndexOutOfRangeException is thrown part way through.
			for (int i = 0; i < generators.Count; ++i)
			{
				ChannelDataGenerator generator = (ChannelDataGenerator)generators[i];
				buffer[offset + i] = generator.Generate();
			}
			return generators.Count;
		}

		/// <summary>
		/// Reads one data sample. Read method of IChannelDataReader interface.
		/// </summary>
		/// <param name="timeout">Unused.</param>
		/// <param name="buffer">Read buffer.</param>
		/// <param name="offset">Index of array where read data is stored.</param>
		/// <returns>Number of values read per row.</returns>
		public int Read(int timeout, IQualifiedDouble[][] buffer, int offset)
		{
			// Fills every row of the buffer, one sample per row, and returns the per row count,
			// not the total; each row needs offset + Count slots.
			for (int i = 0; i < buffer.Length; ++i)
			{
				// k restarts at offset for each row, so every row uses the same column layout.
				for (int j = 0, k = offset; j < generators.Count; ++j)
				{
					ChannelDataGenerator generator = (ChannelDataGenerator)generators[j];
					buffer[i][k++] = generator.Generate();
				}
			}
			return generators.Count;
		}

		/// <summary>
		/// Generates values as data readout.
		/// data generation.
		/// </summary>
		/// <param name="timeout">Timout for this read operation, in milliseconds.</param>
		/// <returns>Generation results.</returns>
		public IQualifiedDoubleCollection Read(int timeout)
		{
			// Each call advances stateful generators such as IndexDataGenerator by one sample.
			QualifiedDoubleCollection result = new QualifiedDoubleCollection();
			for (int i = 0; i < generators.Count; ++i)
			{
				ChannelDataGenerator generator = (ChannelDataGenerator)generators[i];
				result.Add(generator.Generate());
			}
			return result;
		}

		private ArrayList generators;

		private DatumDescriptorSet datumDscrs;
	}
}
