// Stand-in for the ScoreFlash asset: prints each message it would flash on screen, with its colour.
using System;
using UnityEngine;

public static class ScoreFlash
{
	public static void Push (string message) => Console.WriteLine ("flash: " + message);

	public static void Push (string message, Color colour) => Console.WriteLine ("flash: " + message + " in " + colour);
}
