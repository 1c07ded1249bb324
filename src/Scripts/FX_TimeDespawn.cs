/*
 * On OnSpawned, returns this object to the "Effect" pool after m_DespawnTime seconds of scaled
 * time, whatever its particles are doing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;

public class FX_TimeDespawn : MonoBehaviour 
{	
	public float m_DespawnTime;

	void OnSpawned() {
		StartCoroutine("DelayDespawn");
	}
	
	IEnumerator DelayDespawn()
	{ 
		yield return new WaitForSeconds(m_DespawnTime);
		PoolManager.Pools["Effect"].Despawn(transform);
	}
}
