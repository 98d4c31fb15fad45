/// <summary>
/// Picks how shafts are combined with the image: Screen (0) or Add (1).
/// </summary>
public enum ShaftsScreenBlendMode {
	Screen = 0,
	Add = 1,
}
