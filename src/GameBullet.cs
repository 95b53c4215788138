/*
 * Plain data for a bullet: its id, effect id, destination, and return settings.
 */
using UnityEngine;

public class GameBullet
{
    public int id;
    public int effect_id;
    public BulletMoveDest move_dest;
    public bool is_return;
    public float return_time;
}
