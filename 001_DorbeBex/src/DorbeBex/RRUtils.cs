using UnityEngine;

namespace DorbeBex
{
	public static class RRUtils
	{
		/// <summary>
		/// Finds the named child (at any depth when aRecursive, else among the direct children),
		/// sets it active or not, and returns it while it is active; null when it is missing or
		/// now hidden.
		/// </summary>
		public static GameObject TrySetChildActive(GameObject aParent, string aChildName, bool aActive, bool aRecursive)
		{
			// The search goes level by level, so a direct child of that name is the one found.
			GameObject lChild = Utils.FindChildByName(aParent, aChildName);
			if (lChild == null || (!aRecursive && lChild.transform.parent != aParent.transform))
			{
				return null;
			}
			lChild.SetActive(aActive);
			return aActive ? lChild : null;
		}
	}
}
