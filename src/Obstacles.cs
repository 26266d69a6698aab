/*
 * Asset holding a shared obstacle count; removeOneObstacle lowers it by one but never below zero.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "Obstacles Data")]
public class Obstacles : ScriptableObject
{
    public int obstacles;

    public void removeOneObstacle()
    {
        if(obstacles > 0)
        {
            obstacles--;
        }

    }

}
