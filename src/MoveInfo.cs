/*
 * Describes where a skill moves its caster: a destination enum, a distance kept in front of it and
 * a curve enum. In JSON these are stored as integers and a float, under keys that differ from the
 * field names.
 */
using System;

public class MoveInfo:BaseData
{
	public Destination dest;
	public float destFrontDistance;
	public EnumMoveCurve move_curve;

	public MoveInfo ()
	{
		
	}

    public MoveInfo Clone()
    {
        MoveInfo cloneObj = new MoveInfo();
        cloneObj.dest = this.dest;
        cloneObj.destFrontDistance = this.destFrontDistance;
        cloneObj.move_curve = this.move_curve;
        return cloneObj;
    }

    public bool TryParse(JSONObject json)
    {
        dest = (Destination)json["move_dest"].AsInt();
        destFrontDistance = json["distance_from_dest"].AsFloat();
        move_curve = (EnumMoveCurve)json["move_curve"].AsInt();
        // This method never reports failure, so malformed fields are not detected here.
        return true;
    }

    public override string ToString()
    {
        JSONObject json = new JSONObject(JSONObject.Type.OBJECT);

        json.AddField("move_dest", (int)dest);
        json.AddField("distance_from_dest", destFrontDistance);
        json.AddField("move_curve", (int)move_curve);

        return json.ToString();
    }
}
