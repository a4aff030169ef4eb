using UnityEngine;

/// <summary>
/// Animated sprites advance by elapsed time and link into a doubly linked list.
/// </summary>
public interface ISpriteAnimatable{
	bool StepAnim( float time );
	ISpriteAnimatable prev { get; set; }
	ISpriteAnimatable next { get; set; }
}
