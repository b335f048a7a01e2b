/// <summary>
/// Four share kinds, with Regular as the zero default value.
/// </summary>
public enum FBShareType
{
    Regular,
    NewRecord,
    NewCharacter,
    EndgameReached,
}
