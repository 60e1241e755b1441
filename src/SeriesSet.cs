using System;
using System.Collections;
using Agilent.B1500.DataModels;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
	/// <summary>
	/// Represents a set of Series items.
	/// </summary>
	public class SeriesSet : AutoMarshalByRefObject, IDescriptorSet, ICloneable
	{
		/// <summary>
		/// Initializes an new instance of the SeriesSet class.
		/// </summary>
		public SeriesSet()
		{
			items = new ArrayList();
		}

		/// <summary>
		/// Initializes a new instance of the SeriesSet class.
		/// </summary>
		/// <param name="items">List of instrument descriptors.</param>
		public SeriesSet(params Series[] items)
		{
			// A null array is let through, so the next line throws ArgumentNullException. A null
			// element throws here.
			Throw.ForNullArgs(items);
			this.items = new ArrayList(items);
		}

		/// <summary>
		/// Initializes a new instance of the SeriesSet class.
		/// </summary>
		/// <param name="x">Set to be copied.</param>
		protected SeriesSet(SeriesSet x)
		{
			// A shallow copy: the list is new, but the Series singletons are shared, which suits
			// their Clone returning this.
			items = (ArrayList)x.items.Clone();
		}

		/// <summary>
		/// Implements count read only property.
		/// </summary>
		public int Count
		{
			get { return items.Count; }
		}

		/// <summary>
		/// Gets the item at the specified index.
		/// </summary>
		/// <param name="index">Zero-base index of the item.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">Specified out of range.</exception>
		IDescriptor IDescriptorSet.this[int index]
		{
			get { return this[index]; }
		}
		/// <summary>
		/// Typed indexer; an out-of-range index throws ArgumentOutOfRangeException from ArrayList.
		/// </summary>
		public Series this[int index]
		{
			get { return (Series)items[index]; }
		}

		/// <summary>
		/// Implements IDescriptorSet interface method. Clone of this instance.
		/// </summary>
		/// <returns>The new copy of SeriesSet instance.</returns>
		public object Clone()
		{
			return new SeriesSet(this);
		}

		/// <summary>
		/// Implements IDescriptorSet interface method. Includes the item?.
		/// </summary>
		/// <param name="item">Search target</param>
		/// <returns>True if eqaul item is included in this instance.</returns>
		/// <exception cref="System.ArgumentNullException">item argument has a null value.</exception>
		public bool Contains(IDescriptor item)
		{
			// ArrayList uses Series.Equals, so a match is by name, not by reference.
			return items.Contains(item);
		}

		/// <summary>
		/// Implements IDescriptorSet interface method. Search the index of the item. 
		/// </summary>
		/// <param name="item">Search target</param>
		/// <returns>Zero-base index of item, -1 if not found.</returns>
		/// <exception cref="System.ArgumentNullException">item argument has a null value.</exception>
		public int IndexOf(IDescriptor item)
		{
			return items.IndexOf(item);
		}

		/// <summary>
		/// Implements IDescriptorSet interface method. Extracts the copy of internal buffer.
		/// </summary>
		/// <returns>Copy of the items.</returns>
		IDescriptor[] IDescriptorSet.ToArray()
		{
			// A fresh array each call, so callers cannot change the internal list.
			IDescriptor[] clone = new IDescriptor[items.Count];
			for (int i = 0; i < clone.Length; i++)
			{
				clone[i] = (IDescriptor)items[i];
			}
			return clone;
		}

		private ArrayList items;
	}
}
