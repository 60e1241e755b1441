/*
 * Argument guards that either return their input, or the index they found, or throw an exception
 * from the ArgumentException family with no message. This lets callers validate a value inline,
 * inside an expression. The NotNull overloads all go through ThrowForNull, so they share one null
 * rule.
 */
using System;
using System.Collections;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{
    class Verify
    {
        /// <summary>
        /// Returns the position that Array.IndexOf finds for item. A miss gives -1, which becomes
        /// an ArgumentException. A null array makes Array.IndexOf itself throw.
        /// </summary>
        public static int ContainedIn(Array array, Object item)
        {
            int n = Array.IndexOf(array, item);
            if (n < 0)
            {
                throw new ArgumentException();
            }

            return n;
        }

        /// <summary>
        /// Keeps the same rule as the Array overload, but hands the lookup to the descriptor set's
        /// own IndexOf.
        /// </summary>
        public static int ContainedIn(IDescriptorSet set, IDescriptor item)
        {
            int n = set.IndexOf(item);
            if (n < 0)
            {
                throw new ArgumentException();
            }

            return n;
        }
 
        /// <summary>
        /// Accepts 0 through Length-1. For a three-element array, index 2 returns 2 and index 3
        /// throws. A null array faults on array.Length, and that fault is turned into
        /// ArgumentNullException.
        /// </summary>
        public static int InRangeOf(Array array, int index)
        {
            try
            {
                if ((index < 0) || (index >= array.Length))
                {
                    throw new ArgumentOutOfRangeException();
                }

                return index;
            }
            catch (NullReferenceException)
            {
                throw new ArgumentNullException();
            }
        }
 
        /// <summary>
        /// A null collection gives ArgumentNullException and any null element gives
        /// ArgumentException. An empty collection passes and comes back as it was.
        /// </summary>
        public static ICollection ContainsNoNull(ICollection collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException();
            }

            foreach (Object obj in collection)
            {
                if (obj == null)
                {
                    throw new ArgumentException();
                }
            }

            return collection;
        }

        public static DatumDescriptor NotNull(DatumDescriptor datum)
        {
            ThrowForNull(datum);
            return datum;
        }

        public static ISetupContext NotNull(ISetupContext context)
        {
            ThrowForNull(context);
            return context;
        }

        public static Object NotNull(Object obj)
        {
            ThrowForNull(obj);
            return obj;
        }

        /// <summary>
        /// For a non-nullable value type T, the boxed value is never null, so such arguments always
        /// pass.
        /// </summary>
        public static T NotNull<T>(T x)
        {
            ThrowForNull(x);
            return x;
        }

        private static void ThrowForNull(Object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }
        }
    }
}
