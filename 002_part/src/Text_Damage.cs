using UnityEngine;

/// <summary>
/// Shows an integer as floating text.
/// </summary>
public class Text_Damage : MonoBehaviour
{
    public TextMesh Label_Text;

    /// <summary>
    /// Receives SetDamage; senders elsewhere here send SetTextData instead.
    /// </summary>
    void SetDamage(int i)
    {
        Label_Text.text = "" + i;
    }
}
