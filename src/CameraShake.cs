using UnityEngine;
using System;

public class CameraShake : MonoBehaviour
{
    public void StopShake()
    {
        throw new NotImplementedException();
    }
}
