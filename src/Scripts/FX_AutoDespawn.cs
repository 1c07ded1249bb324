/*
 * On OnSpawned, polls every 0.5 s and returns this effect to the "Effect" pool once its particle
 * system and its children are no longer alive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PathologicalGames;

public class FX_AutoDespawn : MonoBehaviour 
{	
	void OnSpawned() {
		StartCoroutine("CheckIfAlive");
	}
	
	IEnumerator CheckIfAlive () 
	{
		while(true)
		{
			yield return new WaitForSeconds(0.5f);
			if(!GetComponent<ParticleSystem>().IsAlive(true))
			{
				PoolManager.Pools["Effect"].Despawn(transform);
				break;
			}
		}
	}
}
