using UnityEngine;

/// <summary>
/// The level counts that unlocking reads: the level select offers one world of 14 levels.
/// </summary>
public class LockLevel : MonoBehaviour {
	public static int worlds = 1;
	public static int levels = 14;
}
