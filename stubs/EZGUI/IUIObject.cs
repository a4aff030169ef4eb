using UnityEngine;

// Stand-in for the EZ GUI toolkit: what every control offers to UIManager and to delegates.
public interface IUIObject
{
	bool controlIsEnabled { get; set; }
	GameObject gameObject { get; }
	void OnInput(ref POINTER_INFO ptr);
}
