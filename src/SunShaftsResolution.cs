/// <summary>
/// Three levels numbered 0 to 2, running from Low to High.
/// </summary>
public enum SunShaftsResolution {
	Low,
	Normal,
	High,
}
