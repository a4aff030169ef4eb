using UnityEngine;

/// <summary>
/// Data a sprite packer needs: owning object, animation states, anchor, color and
/// arbitrary-animation support.
/// </summary>
public interface ISpritePackable{
	GameObject gameObject { get; }
	TextureAnim[] States { get; set; }
	SpriteRoot.ANCHOR_METHOD Anchor { get; }
	Color Color { get; set; }
	bool SupportsArbitraryAnimations { get; }
}
