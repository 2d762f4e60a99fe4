/*
 * A component with no behaviour, holding only the static flag ishit.
 */
using UnityEngine;

public class destoryBullet : MonoBehaviour
{
    public static bool ishit;
}
