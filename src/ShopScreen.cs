/*
 * Numbers the shop tabs and the two character slots, each counting from zero.
 */
using UnityEngine;

internal enum ShopScreen
{
    COIN =0,
    CHARACTORS=1,
    WEAPON=2,
    SPECIAL=3
    
}

internal enum CharacterSlot
{
    FIRST=0,
    SECOND=1
}
