/// <summary>
/// A popup that UIManager shows over a screen.
/// </summary>
public interface IPopup
{
	GameScreenType GetPopupScreenType();
}
