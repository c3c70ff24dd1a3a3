/*
 * Declares serializable groups that pair a name and a render queue number with materials, plus a
 * static queuesSet flag that starts false.
 */
using UnityEngine;

public class RenderQueueSetter : MonoBehaviour
{
	public RenderQueueSetter.QueueGroup[] queueGroups;
	private static bool queuesSet = false;

	[System.Serializable]
	public class QueueGroup
	{
		public string name;
		public int queue;
		public Material[] materials;
	}
}
