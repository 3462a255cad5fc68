/*
 * Inspector-editable settings pairing one scene object with a transform property, direction and
 * multiplier.
 */
using UnityEngine;

[System.Serializable]
public class ObjectCustom
{
    public GameObject MainObject;
    public TransformProperty transformPropery;
    public Direction direction;
    [Range(-10.0f, 10.0f)]
    public float Multiply;
}
