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
			Transform lChild = FindChild(aParent.transform, aChildName, aRecursive);
			if (lChild == null)
			{
				return null;
			}
			lChild.gameObject.SetActive(aActive);
			return aActive ? lChild.gameObject : null;
		}

		private static Transform FindChild(Transform aParent, string aName, bool aRecursive)
		{
			for (int i = 0; i < aParent.childCount; i++)
			{
				Transform lChild = aParent.GetChild(i);
				if (lChild.name == aName)
				{
					return lChild;
				}
				if (aRecursive)
				{
					Transform lFound = FindChild(lChild, aName, true);
					if (lFound != null)
					{
						return lFound;
					}
				}
			}
			return null;
		}
	}
}
