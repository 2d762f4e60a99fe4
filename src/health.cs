/*
 * An empty component with no fields and no frame methods.
 */
using UnityEngine;

public class health : MonoBehaviour
{
}
