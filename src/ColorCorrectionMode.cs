/// <summary>
/// Two colour-correction modes with explicit values: Simple is 0, Advanced is 1.
/// </summary>
public enum ColorCorrectionMode {
	Simple = 0x0,
	Advanced = 0x1,
}
