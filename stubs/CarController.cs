// Stand-in for the car controller asset (RCCCarControllerV2, RCCCarCamera, RCCCreateAudioSource):
// plain components holding what the game's scripts set. No driving is simulated.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool steeringWheelControl;
    public float maxEngineSoundVolume = 1f;
    public bool runEngineAtAwake;
}

public class RCCCarCamera : MonoBehaviour
{
    public Transform playerCar;
}

public class RCCCreateAudioSource : MonoBehaviour
{
}
