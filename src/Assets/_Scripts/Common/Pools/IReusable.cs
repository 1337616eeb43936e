/*
 * Contract for pooled objects: an availability flag, a Destroy call and a Destroyed event.
 */
using System;

public interface IReusable
{
    bool Available { get; set; }

    void Destroy();

    event EventHandler<EventArgs> Destroyed;
}
