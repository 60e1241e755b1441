// Stand-in for the data models module of the larger program: qualified values, datum
// descriptors and descriptor sets, with only the members that the library and its callers use.
using System;
using System.Collections.ObjectModel;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// Tells whether a value is valid, with a text that qualifies it.
	/// </summary>
	public class ValidityQualifier
	{
		/// <summary>
		/// Initializes a new instance of the ValidityQualifier class.
		/// </summary>
		public ValidityQualifier(bool isValid, string text)
		{
			IsValid = isValid;
			Text = text;
		}

		/// <summary>
		/// Gets whether the value is valid.
		/// </summary>
		public bool IsValid { get; private set; }

		/// <summary>
		/// Gets the qualifying text.
		/// </summary>
		public string Text { get; private set; }
	}

	/// <summary>
	/// A qualifier of a valid value, with empty text.
	/// </summary>
	public class ValidValidityQualifier : ValidityQualifier
	{
		/// <summary>
		/// Initializes a new instance of the ValidValidityQualifier class.
		/// </summary>
		public ValidValidityQualifier()
			: base(true, string.Empty)
		{
		}
	}

    /// <summary>
    /// A value with its significant digits and resolution.
    /// </summary>
    public interface IQualifiedDouble
    {
        double Value { get; }
        int SignificantDigits { get; }
        double Resolution { get; }
    }

	/// <summary>
	/// A qualified value.
	/// </summary>
	public class QualifiedDouble : IQualifiedDouble, ICloneable
	{
		/// <summary>
		/// Initializes a new instance of the QualifiedDouble class.
		/// </summary>
		public QualifiedDouble(double value, int significantDigits, double resolution,
			ValidityQualifier validity)
		{
			Value = value;
			SignificantDigits = significantDigits;
			Resolution = resolution;
			this.validity = validity;
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Gets the significant digits.
		/// </summary>
		public int SignificantDigits { get; private set; }

		/// <summary>
		/// Gets the resolution.
		/// </summary>
		public double Resolution { get; private set; }

		/// <summary>
		/// Returns a copy of this value.
		/// </summary>
		public object Clone()
		{
			return new QualifiedDouble(Value, SignificantDigits, Resolution, validity);
		}

		private readonly ValidityQualifier validity;
	}

	/// <summary>
	/// A whole-number qualified value.
	/// </summary>
	public class IntegralQualifiedDouble : QualifiedDouble
	{
		/// <summary>
		/// Initializes a new instance of the IntegralQualifiedDouble class.
		/// </summary>
		public IntegralQualifiedDouble(int value)
			: base(value, int.MaxValue, 1.0, new ValidValidityQualifier())
		{
		}
	}

	/// <summary>
	/// A range between two qualified values.
	/// </summary>
	public class QualifiedDoubleRange
	{
		/// <summary>
		/// Initializes a new instance of the QualifiedDoubleRange class.
		/// </summary>
		public QualifiedDoubleRange(IQualifiedDouble minValue, IQualifiedDouble maxValue)
		{
			MinValue = minValue;
			MaxValue = maxValue;
		}

		/// <summary>
		/// Gets the range minimum.
		/// </summary>
		public IQualifiedDouble MinValue { get; private set; }

		/// <summary>
		/// Gets the range maximum.
		/// </summary>
		public IQualifiedDouble MaxValue { get; private set; }
	}

	/// <summary>
	/// The physical unit of a datum.
	/// </summary>
	public enum PhysicalUnit
	{
		None,
		Time
	}

	/// <summary>
	/// Describes a datum: its name, unit and range.
	/// </summary>
	public class DatumDescriptor
	{
		/// <summary>
		/// Initializes a new instance of the DatumDescriptor class with no name, unit or range.
		/// </summary>
		public DatumDescriptor()
		{
		}

		/// <summary>
		/// Initializes a new instance of the DatumDescriptor class.
		/// </summary>
		/// <param name="name">Datum name.</param>
		/// <param name="description">Description; the library passes null.</param>
		/// <param name="unit">Physical unit.</param>
		/// <param name="range">Value range.</param>
		public DatumDescriptor(string name, string description, PhysicalUnit unit,
			QualifiedDoubleRange range)
		{
			Name = name;
			Unit = unit;
			Range = range;
		}

		/// <summary>
		/// Gets the datum name.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Gets the physical unit.
		/// </summary>
		public PhysicalUnit Unit { get; private set; }

		/// <summary>
		/// Gets the value range.
		/// </summary>
		public QualifiedDoubleRange Range { get; private set; }
	}

    /// <summary>
    /// An ordered set of datum descriptors with distinct names.
    /// </summary>
    public interface IDatumDescriptorSet
    {
        int Count { get; }
        DatumDescriptor this[int index] { get; }
    }

	/// <summary>
	/// An ordered set of datum descriptors with distinct names.
	/// </summary>
	public class DatumDescriptorSet : Collection<DatumDescriptor>, IDatumDescriptorSet
	{
		/// <summary>
		/// Returns a copy of this set holding the same descriptors.
		/// </summary>
		public DatumDescriptorSet Clone()
		{
			DatumDescriptorSet copy = new DatumDescriptorSet();
			foreach (DatumDescriptor dscr in this)
			{
				copy.Add(dscr);
			}
			return copy;
		}

		/// <summary>
		/// Inserts a descriptor whose name is not yet in the set.
		/// </summary>
		/// <exception cref="System.ArgumentException">The name is already in the set.</exception>
		protected override void InsertItem(int index, DatumDescriptor dscr)
		{
			foreach (DatumDescriptor item in this)
			{
				if (item.Name == dscr.Name)
				{
					throw new ArgumentException("Datum name is already in the set: " + dscr.Name);
				}
			}
			base.InsertItem(index, dscr);
		}
	}

    /// <summary>
    /// An ordered collection of qualified values.
    /// </summary>
    public interface IQualifiedDoubleCollection
    {
        int Count { get; }
        IQualifiedDouble this[int index] { get; }
    }

	/// <summary>
	/// An ordered collection of qualified values.
	/// </summary>
	public class QualifiedDoubleCollection : Collection<IQualifiedDouble>, IQualifiedDoubleCollection
	{
	}

    /// <summary>
    /// A choice or item that a set can hold; its text is its ToString().
    /// </summary>
    public interface IDescriptor
    {
    }

	/// <summary>
	/// A descriptor made from its text.
	/// </summary>
	public class Descriptor : IDescriptor
	{
		/// <summary>
		/// Initializes a new instance of the Descriptor class.
		/// </summary>
		public Descriptor(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// Returns the descriptor's text.
		/// </summary>
		public override string ToString()
		{
			return text;
		}

		private readonly string text;
	}

    /// <summary>
    /// An ordered set of descriptors.
    /// </summary>
    public interface IDescriptorSet
    {
        int Count { get; }
        IDescriptor this[int index] { get; }
        int IndexOf(IDescriptor item);
        IDescriptor[] ToArray();
    }

	/// <summary>
	/// An ordered set of descriptors, kept in the order of Add.
	/// </summary>
	public class DescriptorSet : Collection<IDescriptor>, IDescriptorSet
	{
		/// <summary>
		/// Returns a copy of the descriptors as an array.
		/// </summary>
		public IDescriptor[] ToArray()
		{
			IDescriptor[] array = new IDescriptor[Count];
			CopyTo(array, 0);
			return array;
		}
	}

	/// <summary>
	/// A full-scale qualified value; signature only.
	/// </summary>
	public class FullScaleQualifiedDouble
	{
	}
}
