/*
 * Immutable two-, three- and four-item value tuples with value equality, plus Create helpers that
 * infer the type arguments. Each struct compares item by item through object.Equals in its ==
 * operator, and both Equals overloads and != route through that operator. Hash codes combine the
 * default comparer's hash of each item with XOR.
 */
using System;
using System.Collections.Generic;

public static class Tuples
{
    /// <summary>
    /// A struct, so copies are independent and a default instance holds each item's default value.
    /// </summary>
    [Serializable]
    public struct Tuple<T1, T2> : IEquatable<Tuple<T1, T2>>
    {
        public T1 Item1
        {
            get;
            private set;
        }
        public T2 Item2
        {
            get;
            private set;
        }

        /// <summary>
        /// Chaining to this() zero-initialises the struct so the auto-property setters can be
        /// called inside the constructor.
        /// </summary>
        public Tuple(T1 item1, T2 item2)
            : this()
        {
            this.Item1 = item1;
            this.Item2 = item2;
        }
        bool IEquatable<Tuple<T1, T2>>.Equals(Tuple<T1, T2> other)
        {
            // The explicit implementation is used when the tuple is compared through IEquatable,
            // for example by EqualityComparer<T>.Default, and avoids boxing.
            return this == other;
        }

        public override bool Equals(object obj)
        {
            // Returns false for null and for any other type, including a tuple with different type
            // arguments.
            return (obj is Tuple<T1, T2>) ? this == (Tuple<T1, T2>)obj : false;
        }
        public override int GetHashCode()
        {
            // Equal tuples always hash equally, but XOR also gives swapped equal-hash items the
            // same result: with int items, (1,2) and (2,1) both hash to 3.
            return EqualityComparer<T1>.Default.GetHashCode(this.Item1) ^ EqualityComparer<T2>.Default.GetHashCode(this.Item2);
        }

        public static bool operator ==(Tuple<T1, T2> t1, Tuple<T1, T2> t2)
        {
            // The static object.Equals treats two nulls as equal and a single null as unequal, so
            // null items need no special case.
            return Equals(t1.Item1, t2.Item1) && Equals(t1.Item2, t2.Item2);
        }
        public static bool operator !=(Tuple<T1, T2> t1, Tuple<T1, T2> t2)
        {
            return !(t1 == t2);
        }
    }
    [Serializable]
    public struct Tuple<T1, T2, T3> : IEquatable<Tuple<T1, T2, T3>>
    {
        public T1 Item1
        {
            get;
            private set;
        }
        public T2 Item2
        {
            get;
            private set;
        }
        public T3 Item3
        {
            get;
            private set;
        }

        public Tuple(T1 item1, T2 item2, T3 item3)
            : this()
        {
            this.Item1 = item1;
            this.Item2 = item2;
            this.Item3 = item3;
        }
        /// <summary>
        /// Same routing as the two-item version: all equality goes through ==.
        /// </summary>
        bool IEquatable<Tuple<T1, T2, T3>>.Equals(Tuple<T1, T2, T3> other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return (obj is Tuple<T1, T2, T3>) ? this == (Tuple<T1, T2, T3>)obj : false;
        }
        public override int GetHashCode()
        {
            // XOR across three items; as with two, reordering items with the same hashes gives the
            // same code.
            return EqualityComparer<T1>.Default.GetHashCode(this.Item1) ^ EqualityComparer<T2>.Default.GetHashCode(this.Item2) ^ EqualityComparer<T3>.Default.GetHashCode(this.Item3);
        }

        public static bool operator ==(Tuple<T1, T2, T3> t1, Tuple<T1, T2, T3> t2)
        {
            // Short-circuits on the first item that differs.
            return Equals(t1.Item1, t2.Item1) && Equals(t1.Item2, t2.Item2) && Equals(t1.Item3, t2.Item3);
        }
        public static bool operator !=(Tuple<T1, T2, T3> t1, Tuple<T1, T2, T3> t2)
        {
            return !(t1 == t2);
        }
    }
    [Serializable]
    public struct Tuple<T1, T2, T3, T4> : IEquatable<Tuple<T1, T2, T3, T4>>
    {
        public T1 Item1
        {
            get;
            private set;
        }
        public T2 Item2
        {
            get;
            private set;
        }
        public T3 Item3
        {
            get;
            private set;
        }
        public T4 Item4
        {
            get;
            private set;
        }

        public Tuple(T1 item1, T2 item2, T3 item3, T4 item4)
            : this()
        {
            this.Item1 = item1;
            this.Item2 = item2;
            this.Item3 = item3;
            this.Item4 = item4;
        }
        /// <summary>
        /// Same routing as the two-item version: all equality goes through ==.
        /// </summary>
        bool IEquatable<Tuple<T1, T2, T3, T4>>.Equals(Tuple<T1, T2, T3, T4> other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return (obj is Tuple<T1, T2, T3, T4>) ? this == (Tuple<T1, T2, T3, T4>)obj : false;
        }
        public override int GetHashCode()
        {
            // XOR across four items, one hash per item from the default comparer.
            return EqualityComparer<T1>.Default.GetHashCode(this.Item1) ^ EqualityComparer<T2>.Default.GetHashCode(this.Item2) ^ EqualityComparer<T3>.Default.GetHashCode(this.Item3) ^ EqualityComparer<T4>.Default.GetHashCode(this.Item4);
        }

        public static bool operator ==(Tuple<T1, T2, T3, T4> t1, Tuple<T1, T2, T3, T4> t2)
        {
            // Short-circuits on the first item that differs.
            return Equals(t1.Item1, t2.Item1) && Equals(t1.Item2, t2.Item2) && Equals(t1.Item3, t2.Item3) && Equals(t1.Item4, t2.Item4);
        }
        public static bool operator !=(Tuple<T1, T2, T3, T4> t1, Tuple<T1, T2, T3, T4> t2)
        {
            return !(t1 == t2);
        }
    }

    #region Tuple creation
    /// <summary>
    /// Type arguments are inferred from the items: Create(1, "a") yields Tuple&lt;int, string&gt;.
    /// </summary>
    public static Tuple<T1, T2> Create<T1, T2>(T1 item1, T2 item2)
    {
        return new Tuple<T1, T2>(item1, item2);
    }
    public static Tuple<T1, T2, T3> Create<T1, T2, T3>(T1 item1, T2 item2, T3 item3)
    {
        return new Tuple<T1, T2, T3>(item1, item2, item3);
    }
    public static Tuple<T1, T2, T3, T4> Create<T1, T2, T3, T4>(T1 item1, T2 item2, T3 item3, T4 item4)
    {
        return new Tuple<T1, T2, T3, T4>(item1, item2, item3, item4);
    }
    #endregion
}
