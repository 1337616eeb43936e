/// <summary>
/// Parameterless callback, used for the modal popup button actions.
/// </summary>
public delegate void Funcao();
