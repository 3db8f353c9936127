// Stand-in for SpriteManager 2's sprites: they only hold their state (hidden, animation) for the host's show.
using UnityEngine;

public class SpriteBase : MonoBehaviour
{
	public bool hidden;
	public void Hide() => hidden = true;
	public void Show() => hidden = false;
	public void PlayAnim(string name) => System.Console.WriteLine($"animation {this.name} {name}");
}

public class PackedSprite : SpriteBase { }
