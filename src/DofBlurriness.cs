/// <summary>
/// Levels valued 1, 2 and 4, so the zero default names none of them.
/// </summary>
public enum DofBlurriness {
	Low = 0x1,
	High = 0x2,
	VeryHigh = 0x4,
}
