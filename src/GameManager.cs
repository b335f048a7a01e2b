using UnityEngine;

/// <summary>
/// Carries out the level objects' commands and keeps the race's respawn point.
/// </summary>
public static class GameManager
{
    public static int LastCheckpointID;
    public static Vector3 LastCheckpointPosition;

    public static void ExecuteCommand(GameCommand command)
    {
        switch (command)
        {
            case GameCommand.BulletTimeOff:
                Time.timeScale = 1f;
                break;
        }
    }

    /// <summary>
    /// The last checkpoint reached becomes the respawn point, and the poles of its group raise
    /// their flags.
    /// </summary>
    public static void PlayerReachedCheckpoint(int id, Vector3 position)
    {
        LastCheckpointID = id;
        LastCheckpointPosition = position;
        foreach (CheckpointPoleBehaviour pole in Object.FindObjectsOfType<CheckpointPoleBehaviour>())
        {
            if (pole.group == (CheckpointGroup)id)
            {
                pole.Activate();
            }
        }
    }
}
