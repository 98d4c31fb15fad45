/// <summary>
/// Two modes where Basic is zero and so the default value.
/// </summary>
public enum TweakMode34 {
	Basic,
	Complex,
}
