/*
 * Numbers the two views of the high-score screen: scores and status.
 */
using UnityEngine;

internal enum HighScoreScreen
{
    SCORES =0,
    STATUS=1
}
