/// <summary>
/// Three-way switch where Auto is first, so it is the default zero value.
/// </summary>
public enum HDRBloomMode {
	Auto,
	On,
	Off,
}
