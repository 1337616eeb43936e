/// <summary>
/// Factory for IReusable.
/// </summary>
public abstract class AbstractReusableFactory
{
	/// <summary>
	/// The factory passes parameter through unchanged; its meaning is up to each concrete factory.
	/// </summary>
	public abstract IReusable Create(object parameter);
}
