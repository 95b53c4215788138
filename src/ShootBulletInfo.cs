/*
 * Pairs a shoot time with a Bullet, serialised under the keys interval_time and bullet. Clone
 * deep-copies the bullet, and TryParse fails only when the bullet entry fails to parse.
 */
using System;

public class ShootBulletInfo:BaseData
{
	public float shootTime;
	public Bullet bullet;

	public ShootBulletInfo ()
	{
		
	}

    public ShootBulletInfo Clone()
    {
        ShootBulletInfo cloneObj = new ShootBulletInfo();
        // shootTime is copied by value; only bullet needs its own Clone.
        cloneObj.shootTime = this.shootTime;
        if (this.bullet != null)
        {
            cloneObj.bullet = this.bullet.Clone();
        }
        return cloneObj;
    }

    public bool TryParse(JSONObject json)
    {
        shootTime = json["interval_time"].AsFloat();
        if (!BaseDataUtil.TryParse<Bullet>( json["bullet"], out bullet))
        {
            return false;
        }
        return true;
    }

    public override string ToString()
    {
        JSONObject json = new JSONObject(JSONObject.Type.OBJECT);
        json.AddField("interval_time", shootTime);
        json.AddField("bullet", BaseDataUtil.ToJson<Bullet>(bullet));
        return json.ToString();
    }
}
