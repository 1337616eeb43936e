using System;

public interface IReusable
{
    bool Available { get; }

    void Destroy();

    event EventHandler<EventArgs> Destroyed;
}
