/// <summary>
/// Resolution levels valued 2, 3 and 4, with Low carrying the largest number.
/// </summary>
public enum DofResolution {
	High = 0x2,
	Medium = 0x3,
	Low = 0x4,
}
