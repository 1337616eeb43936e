/*
 * Static helpers and global game state shared across scenes. The pooling methods move objects to
 * Constantes.POSITION_IN_POOL, and SendToPool also updates SpawnManager's target list and
 * on-screen counter. AssertTrue is the assertion used throughout the other utilities and is
 * compiled away unless UNITY_DEBUG is defined. The rest are stateless extensions for tolerant
 * float comparison, range checks, depth-first transform walking, reflection lookups, array
 * concatenation and type checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public static class Util
{
    /// <summary>
    /// Default tolerance for Aproximate and Compare.
    /// </summary>
    private const float EPSILON = 0.001f;

    #region Declaration of Used values
    /// <summary>
    /// Public static fields, so every script reads and writes the same values for the lifetime of
    /// the app domain.
    /// </summary>
    public static int Points = 0;
    public static int Coins = 0;
    public static bool UnlockedHardcoreModeBySkills = false;
    public static int count = 0;

    public static Enums.GameType gameType = Enums.GameType.NULL;
    #endregion

    public static void SendToPool(GameObject gameObjectAux)
    {
        // Objects at z -99 or below are skipped, so the call changes nothing for them and OnScreen
        // is not decremented.
        if (gameObjectAux.transform.position.z > -99f)
        {
            SpawnManager.Instance.VehiclesToAim.Remove(gameObjectAux);
            SpawnManager.Instance.OnScreen--;
            gameObjectAux.transform.position = Constantes.POSITION_IN_POOL;
            // Veiculo is checked first; VehicleTrigger is disabled only when there is no Veiculo.
            if (gameObjectAux.GetComponent<Veiculo>())
            {
                gameObjectAux.GetComponent<Veiculo>().StopVehicle();
                gameObjectAux.GetComponent<Veiculo>().Disable();
            }
            else if (gameObjectAux.GetComponent<VehicleTrigger>())
            {
                gameObjectAux.GetComponent<VehicleTrigger>().Disable();
            }
        }
    }
    /// <summary>
    /// Unlike SendToPool, this touches no SpawnManager state and deactivates the object outright.
    /// </summary>
    public static void SendObjectToPool(GameObject obj)
    {
        obj.transform.position = Constantes.POSITION_IN_POOL;
        obj.active = false;
    }
    public static void SendItemToPool(GameObject obj)
    {
        obj.transform.position = Constantes.POSITION_IN_POOL;
        obj.active = false;
    }

    #region Debug Extensions
    /// <summary>
    /// With Conditional, calls and the evaluation of their arguments, including message
    /// concatenation, are removed unless UNITY_DEBUG is defined.
    /// </summary>
    [Conditional("UNITY_DEBUG")]
    public static void AssertTrue(bool condition, string msg)
    {
        if (!condition)
        {
            // Pauses the editor before throwing; the trace skips this method's own frame through
            // StackTrace(1).
            Debug.Break();
            throw new InvalidOperationException("Assert failed: " + msg + "\n" + new StackTrace(1).ToString());
        }
    }
    #endregion

    #region float Extensions
    /// <summary>
    /// Strict comparison: a difference of 0.0005 passes with the default tolerance, while one at or
    /// above 0.001 does not.
    /// </summary>
    public static bool Aproximate(this float num1, float num2, float precision = Util.EPSILON)
    {
        float difference = num1 - num2;
        return Mathf.Abs(difference) < precision;
    }
    public static int Compare(this float num1, float num2, float precision = Util.EPSILON)
    {
        float difference = num1 - num2;
        // Returns 0 within the tolerance, otherwise the sign of num1 - num2: Compare(2f, 1f) gives
        // 1.
        return Mathf.Abs(difference) < precision ? 0 : (int)Mathf.Sign(difference);
    }
    #endregion

    #region Unity Extensions
    #region Math related extensions
    public static bool Between(this int value, int lesser, int greater)
    {
        // Checks that the distance from value to the midpoint is at most half the range, all
        // doubled to stay in integers; inclusive and order-independent. For 2 and 8, value 5 gives
        // |10-10| = 0 <= 6, true, and 9 gives |18-10| = 8 > 6, false.
        return Mathf.Abs((value << 1) - (greater + lesser)) <= Mathf.Abs(greater - lesser);
    }
    public static bool Between(this float value, float lesser, float greater)
    {
        return Mathf.Abs((value * 2f) - (greater + lesser)) <= Mathf.Abs(greater - lesser);
    }
    #endregion

    #region Transform related extensions
    /// <summary>
    /// Lazily yields every descendant depth-first, excluding parent itself; since children are
    /// popped from a stack, siblings come out in reverse order.
    /// </summary>
    public static IEnumerable<Transform> GetChildrenRecursive(this Transform parent)
    {
        Util.AssertTrue(parent != null, "'parent' must be non null");

        Stack<Transform> stack = new Stack<Transform>(parent.GetChildCount());
        foreach (Transform childTransform in parent)
            stack.Push(childTransform);
        while (stack.Count > 0)
        {
            Transform currentTransform = stack.Pop();
            foreach (Transform childTransform in currentTransform)
                stack.Push(childTransform);
            // Children are pushed before the current transform is yielded, so the stack already
            // holds them when the caller resumes.
            yield return currentTransform;
        }
    }
    #endregion

    #region Unity Component Related Extensions
    public static T GetComponent<T>(this Component component, bool force) where T : Component
    {
        // With force set, a missing component fails the assertion; without it, a missing component
        // just returns null.
        Util.AssertTrue(!force || component.GetComponent<T>() != null, "Component '" + typeof(T).Name + "' not found");
        return component.GetComponent<T>();
    }
    public static T GetComponent<T>(this GameObject gameObject, bool force) where T : Component
    {
        Util.AssertTrue(!force || gameObject.GetComponent<T>() != null, "Component '" + typeof(T).Name + "' not found");
        return gameObject.GetComponent<T>();
    }
    #endregion
    #endregion

    #region Reflection related methods
    public static IEnumerable<Type> GetSubclasses<T>(bool concreteOnly)
    {
        return GetSubclasses(typeof(T), concreteOnly);
    }
    public static IEnumerable<Type> GetSubclasses(this Type parent, bool concreteOnly)
    {
        Util.AssertTrue(parent != null, "'parent' must be non-null");
        Util.AssertTrue(parent.IsClass, "Type '" + parent.Name + "' is not a class type");

        // Only the assembly that declares parent is searched, and Where is lazy, so types are
        // tested when the result is enumerated.
        return System.Reflection.Assembly.GetAssembly(parent).GetTypes().Where(type => concreteOnly ? (!type.IsAbstract && !type.IsInterface && type.IsSubclassOf(parent)) : type.IsSubclassOf(parent));
    }

    public static IEnumerable<Type> GetImplementing<T>(bool concreteOnly)
    {
        return GetImplementing(typeof(T), concreteOnly);
    }
    public static IEnumerable<Type> GetImplementing(this Type parentInterface, bool concreteOnly)
    {
        Util.AssertTrue(parentInterface != null, "'parent' must be non-null");
        Util.AssertTrue(parentInterface.IsInterface, "Type '" + parentInterface.Name + "' is not a interface type");

        // Without concreteOnly, interfaces that extend the given interface are included as well.
        return System.Reflection.Assembly.GetAssembly(parentInterface).GetTypes().Where(type => concreteOnly ? (!type.IsAbstract && !type.IsInterface && type.GetInterfaces().Contains(parentInterface)) : type.GetInterfaces().Contains(parentInterface));
    }
    #endregion

    #region Value type statndard verification
    #region Collection related methods
    public static T[] Merge<T>(T[] first, T[] second)
    {
        #region Preconditions
        Util.AssertTrue(first != null && second != null, "'All parameters must be non-null");
        #endregion

        // Items keep argument order: merging {1,2} and {3} gives {1,2,3}.
        T[] merged = new T[first.Length + second.Length];
        first.CopyTo(merged, 0);
        second.CopyTo(merged, first.Length);

        return merged;
    }
    public static T[] Merge<T>(T[] first, T[] second, T[] third)
    {
        #region Preconditions
        Util.AssertTrue(first != null && second != null && third != null, "'All parameters must be non-null");
        #endregion

        // Each array starts at the sum of the lengths before it.
        T[] merged = new T[first.Length + second.Length + third.Length];
        first.CopyTo(merged, 0);
        second.CopyTo(merged, first.Length);
        third.CopyTo(merged, first.Length + second.Length);

        return merged;
    }
    public static T[] Merge<T>(T[] first, T[] second, T[] third, T[] fourth)
    {
        #region Preconditions
        Util.AssertTrue(first != null && second != null && third != null && fourth != null, "'All parameters must be non-null");
        #endregion

        // Each array starts at the sum of the lengths before it.
        T[] merged = new T[first.Length + second.Length + third.Length + fourth.Length];
        first.CopyTo(merged, 0);
        second.CopyTo(merged, first.Length);
        third.CopyTo(merged, first.Length + second.Length);
        fourth.CopyTo(merged, first.Length + second.Length + third.Length);

        return merged;
    }
    #endregion

    #region Numeric Cast/check methods
    public static TNumber Get<TNumber>(TNumber value) where TNumber : struct, IComparable, IFormattable, IConvertible, IComparable<TNumber>, IEquatable<TNumber>
    {
        // The constraints admit some non-numeric structs, so the type is confirmed at runtime
        // through IsNumeric.
        Util.AssertTrue(Util.IsNumeric(value), "'value' is not a numeric type");
        return value;
    }
    #endregion

    #region Enum cast/check methods
    public static TEnum Get<TEnum>(ValueType value) where TEnum : struct, IComparable, IFormattable, IConvertible
    {
        Util.AssertTrue((value is Enum), "'value' is not a Enum type");
        // Passing through object converts the ValueType argument to TEnum; the assertion checks
        // only that it is some enum.
        return (TEnum)((object)value);
    }
    #endregion

    #region Datatype extensions
    public static bool IsNumeric(this ValueType value)
    {
        // Covers all eleven built-in integer and floating types; char and bool are not counted.
        return value is byte || value is short || value is int || value is long || value is sbyte || value is ushort || value is uint || value is ulong || value is decimal || value is double || value is float;
    }
    public static bool IsFloat(this ValueType value)
    {
        // Includes decimal alongside the binary floating-point types.
        return value is decimal || value is double || value is float;
    }
    public static bool IsInteger(this ValueType value)
    {
        return value is byte || value is short || value is int || value is long || value is sbyte || value is ushort || value is uint || value is ulong;
    }
    #endregion
    #endregion

    #region Loop extensions
    public static void Repeat(int times, Action action)
    {
        // The count is decremented after each test, so 3 runs the action three times, and zero or
        // a negative count runs it never.
        while (times-- > 0)
            action();
    }
    #endregion

    #region Type extensions
    public static object GetDefault(this Type type)
    {
        if (type == null)
        {
            throw new ArgumentNullException("type");
        }
        if (type.IsValueType)
        {
            // For a value type this is its zeroed instance, boxed: int gives 0 and bool gives
            // false; reference types get null.
            return Activator.CreateInstance(type);
        }
        return null;
    }
    #endregion
}
