using UnityEngine;

/// <summary>
/// One builder for each scene the code loads; each makes that scene's objects as the scene file
/// would hold them.
/// </summary>
public static partial class Scenes
{
}
