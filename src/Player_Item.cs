/*
 * When a trigger tagged Gold or Gem enters this collider, makes its body kinematic and turns on
 * magnet in its Gold_mag component. Both tags get the same handling.
 */
using UnityEngine;

public class Player_Item : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Gold")
        {
            other.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
            other.gameObject.GetComponent<Gold_mag>().magnet = true;
        }

        if (other.tag == "Gem")
        {
            other.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
            other.gameObject.GetComponent<Gold_mag>().magnet = true;
        }
    }
}
