/*
 * Small LINQ-style helpers for sequences.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public static class IEnumerableExtensions
{
    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        foreach (T item in source)
            action(item);
    }

    public static bool IsEmpty<T>(this IEnumerable<T> source)
    {
        return !source.Any();
    }

    /// <summary>
    /// Counts the whole sequence and does not stop at a second match.
    /// </summary>
    public static bool OneAndOnlyOne<T>(this IEnumerable<T> source, Func<T, bool> predicate)
    {
        return source.Count(predicate) == 1;
    }

    public static IEnumerable<T> Repeat<T>(T value, int count)
    {
        return Enumerable.Repeat(value, count);
    }

    /// <summary>
    /// Iterator that lazily yields the one item, including null.
    /// </summary>
    public static IEnumerable<T> AsEnumerable<T>(this T item)
    {
        yield return item;
    }

    /// <summary>
    /// Lazily drops every element that equals item under the default comparer.
    /// </summary>
    public static IEnumerable<T> Except<T>(this IEnumerable<T> source, T item)
    {
        return source.Where(element => !EqualityComparer<T>.Default.Equals(element, item));
    }
}
