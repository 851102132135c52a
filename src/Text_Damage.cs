using UnityEngine;

/// <summary>
/// Shows an integer as floating text.
/// </summary>
public class Text_Damage : MonoBehaviour
{
    public TextMesh Label_Text;

    /// <summary>
    /// Receives SetDamage with the number to show.
    /// </summary>
    void SetDamage(int amount)
    {
        Label_Text.text = "" + amount;
    }
}
