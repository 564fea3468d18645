/*
 * Keeps a NavMesh agent wandering. Whenever it has no path, it picks a random point within Radius
 * of itself, snaps that point to the nearest NavMesh position within 75 units in area mask 1, and
 * sets it as the destination.
 */
using UnityEngine;
using UnityEngine.AI;

public class bl_RandomBot : MonoBehaviour
{
    NavMeshAgent m_Agent;
    [SerializeField]
    float Radius = 50;

    private void FixedUpdate()
    {
        if (!Agent.hasPath)
        {
            RandomBot();
        }
    }

    void RandomBot()
    {
        Vector3 randPos = Random.insideUnitSphere * Radius;
        randPos += transform.position;
        NavMeshHit h;
        NavMesh.SamplePosition(randPos, out h, 75, 1);
        Agent.SetDestination(h.position);
    }

    NavMeshAgent Agent
    {
        get
        {
            if (m_Agent == null) { m_Agent = GetComponent<NavMeshAgent>(); }
            return m_Agent;
        }
    }
}
