/*
 * Numbers the menu screens from zero, username entry through high scores.
 */
using UnityEngine;

internal enum MenuScreen
{
    USERNAME = 0,
    MAINMENU = 1,
    SHOP = 2,
    HOWTOPLAY = 3,
    HIGHSCORES = 4
}
