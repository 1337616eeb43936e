using System;

public class GenericReusableFactory<T> : AbstractReusableFactory
    where T : class, new()
{
    /// <summary>
    /// The parameter is ignored. Every item is a fresh new T() in its own wrapper.
    /// </summary>
    public override IReusable Create(object parameter)
    {
        return Create();
    }

    /// <exception cref="MissingMethodException">Seriously?? There is no public constructor in this type</exception>
    /// <exception cref="TargetInvocationException">The constructor being called throws an exception</exception>
    public GenericReusable<T> Create()
    {
        return new GenericReusable<T>(new T());
    }
}
