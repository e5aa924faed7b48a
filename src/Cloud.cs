/*
 * Plain serializable record of a cloud's speed, objects and starting offset.
 */
using UnityEngine;

[System.Serializable]
public class Cloud
{
    public float m_MoveSpeed;
    public GameObject m_Cloud;
    public GameObject m_CloudFollower;
    public Vector3 m_OriginalLocalPos;
}
