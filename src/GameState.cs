/// <summary>
/// Game states passed to ShowAd, which logs them, as "Ad MENU".
/// </summary>
public enum GameState {
	MENU
}
