using UnityEngine;

// Stand-in for the EZ GUI toolkit: what every control offers to UIManager and to delegates.
public interface IUIObject
{
}
