// Stand-in for 2D Toolkit's sprite and text mesh: they only hold their state for the host's show.
using UnityEngine;

public class tk2dSprite : MonoBehaviour { public string spriteName; public void SetSprite(string name) => spriteName = name; }

/// <summary>
/// Commit is empty here; 2D Toolkit's Commit rebuilds the mesh after text changes.
/// </summary>
public class tk2dTextMesh : MonoBehaviour { public string text; public void Commit() { } }
