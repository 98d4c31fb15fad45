/// <summary>
/// Values start at 1, so a zero-initialized field matches no member.
/// </summary>
public enum Dof34QualitySetting {
	OnlyBackground = 0x1,
	BackgroundAndForeground = 0x2,
}
