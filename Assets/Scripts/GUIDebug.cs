/*
 * Declares state for timed debug messages: two lists of string and float pairs, static message
 * sizes, a private singleton and a default time of zero.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIDebug : MonoBehaviour
{
	private static int messageHeight;
	private static int messageWidth;
	private List<GUIDebug.StringFloatPair> debugMessages;
	private List<GUIDebug.StringFloatPair> messagesToRemove;
	private static GUIDebug singleton;
	private static float defaultMessageTime = 0;

	private class StringFloatPair
	{
		public string str;
		public float flt;
	}
}
