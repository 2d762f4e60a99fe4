/*
 * A component holding one public Rect, healthR, and no behaviour.
 */
using UnityEngine;

public class GameMaster : MonoBehaviour
{
    public Rect healthR;
}
