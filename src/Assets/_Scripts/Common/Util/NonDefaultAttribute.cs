/*
 * Marker attribute for properties that carries no data and takes no arguments.
 */
using System;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public sealed class NonDefaultAttribute : Attribute
{
}
