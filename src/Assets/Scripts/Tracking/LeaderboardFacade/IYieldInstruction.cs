/// <summary>
/// Yielded by coroutines that AsyncManager runs; it polls IsFinished each frame.
/// </summary>
public interface IYieldInstruction
{
	bool IsFinished { get; }
}
