/*
 * Keeps one enemy1 instance alive at the Enemy_Origin_pt1 marker. Start spawns it, and when it is
 * destroyed, Update schedules a replacement four seconds later. startInsEnemy1 is cleared while a
 * respawn is pending and set again once the enemy spawns, so only one replacement is queued at a
 * time.
 */
using System;

[Serializable]
public class EnemySpawner : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject enemy1;
    private UnityEngine.GameObject enemyIns1;
    private UnityEngine.GameObject enemyIns2;
    private UnityEngine.GameObject enemyIns3;
    private UnityEngine.GameObject enemyIns4;
    private UnityEngine.GameObject enemyIns5;
    private UnityEngine.GameObject enemyIns6;
    private UnityEngine.GameObject enemyIns7;
    private UnityEngine.GameObject enemyIns8;
    public bool startInsEnemy1;
    public bool startInsEnemy2;
    public bool startInsEnemy3;
    public bool startInsEnemy4;
    public bool startInsEnemy5;
    public bool startInsEnemy6;
    public bool startInsEnemy7;
    public bool startInsEnemy8;

    public void Start()
    {
        enemyIns1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.enemy1, UnityEngine.GameObject.Find("Enemy_Origin_pt1").transform.position, UnityEngine.Quaternion.identity);
    }

    public void Update()
    {
        // Unity's equality reports a destroyed object as null, so this fires once the enemy is
        // gone; an enemy killed at 10 seconds returns at 14.
        if (enemyIns1 == null && startInsEnemy1)
        {
            Invoke("TopEnemyInvoke1", 4);
            startInsEnemy1 = false;
        }
    }

    public void TopEnemyInvoke1()
    {
        enemyIns1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.enemy1, UnityEngine.GameObject.Find("Enemy_Origin_pt1").transform.position, UnityEngine.Quaternion.identity);
        startInsEnemy1 = true;
    }

    public EnemySpawner()
    {
        // Starting true lets the first destruction trigger a respawn.
        startInsEnemy1 = true;
        startInsEnemy2 = true;
        startInsEnemy3 = true;
        startInsEnemy4 = true;
        startInsEnemy5 = true;
        startInsEnemy6 = true;
        startInsEnemy7 = true;
        startInsEnemy8 = true;
    }
}
