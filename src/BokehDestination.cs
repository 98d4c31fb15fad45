/// <summary>
/// BackgroundAndForeground is 0x3, the bitwise union of Background 0x1 and Foreground 0x2.
/// </summary>
public enum BokehDestination {
	Background = 0x1,
	Foreground = 0x2,
	BackgroundAndForeground = 0x3,
}
