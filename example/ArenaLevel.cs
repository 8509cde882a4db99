// Level 1, the arena.
using System.Text;
using UnityEngine;

public static class ArenaLevel
{
	public static void Build() { }
	public static void State(StringBuilder s) { }
}
