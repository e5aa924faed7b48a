/// <summary>
/// A callback type with no parameters and no return value, for signalling an end.
/// </summary>
public delegate void OnEndCallback();
