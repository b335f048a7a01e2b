/*
 * Two sprite actions, add and remove, valued 0 and 1.
 */
using System;
using UnityEngine;


namespace SimpleSpritePacker
{
    [Serializable]
    public enum SPActionType
    {
        Sprite_Add,
        Sprite_Remove
    }
}
