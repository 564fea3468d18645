/*
 * Unity component that holds eleven public Transform references to a pilot's body parts, from hips
 * to lower legs; its virtual Start, Update and Main bodies are empty.
 */
using UnityEngine;

[System.Serializable]
public class MyRagDoll : MonoBehaviour 
{
	public Transform m_RDpilotHips;
	public Transform m_RDpilotChest;
	public Transform m_RDpilotHead;
	public Transform m_RDpilotLeftArm;
	public Transform m_RDpilotLeftForeArm;
	public Transform m_RDpilotRightArm;
	public Transform m_RDpilotRightForeArm;
	public Transform m_RDpilotLeftUpperLeg;
	public Transform m_RDpilotLeftLeg;
	public Transform m_RDpilotRightUpperLeg;
	public Transform m_RDpilotRightLeg;

	public virtual void Start()
	{}

	public virtual void Update()
	{}

	/// <summary>
	/// Unity calls Start and Update by itself but not Main.
	/// </summary>
	public virtual void Main()
	{}
}
