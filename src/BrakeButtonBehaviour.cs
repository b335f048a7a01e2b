/*
 * A pointer press only sets a flag, and the next Update clears it and opens the multiplayer or
 * single-player game screen, depending on the lineup data's current selection.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BrakeButtonBehaviour : MonoBehaviour, IPointerDownHandler
{
		public void OnPointerDown(PointerEventData eventData)
		{
				_switchToGame = true;
		}

		private void Update()
		{
				if (_switchToGame)
				{
						_switchToGame = false;
						if (LevelLineupManager.data.IsSelectedMultiplayer())
						{
								UIManager.SwitchScreen(GameScreenType.MultiplayerGame, null);
						}
						else
						{
								UIManager.SwitchScreen(GameScreenType.Game, null);
						}
				}
		}
	
		private bool _switchToGame;
}
