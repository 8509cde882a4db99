/*
 * Declares screen identifiers counting up from zero, and the purchase categories for bought items.
 */
using UnityEngine;

internal enum ScreenId
{
    MAINMENU=0,
        
    INGAME,
    MULTIPLAYER,
    STARTNEWGAME,
    JOINRANDOMGAME,
    SEARCH,
    HIGHSCORE1,
    HIGHSCORE2,
    STATS,
    HOWTOPLAY,
    UNLOCKABLES
}

internal enum PurchaseCategory
{
    SPECIAL=0,
    SHIP=1,
    WEAPON=2,
    COIN=3
    
}
