/*
 * Property attribute holding a float Min and Max range, both set by its constructor.
 */
using System;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public sealed class SliderAttribute : Attribute
{
    public float Min;
    public float Max;

    public SliderAttribute( float min, float max )
    {
        Min = min;
        Max = max;
    }
}
