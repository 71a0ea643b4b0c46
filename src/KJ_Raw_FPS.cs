using UnityEngine;

public class KJ_Raw_FPS : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Pitch and roll are negated to map controller angles onto Unity's axes; yaw passes
        // through.
        this.gameObject.transform.eulerAngles =
            new Vector3(
            - KJ_Stick_Raw_Data.KJ_Pitch,
            KJ_Stick_Raw_Data.KJ_Yaw,
            - KJ_Stick_Raw_Data.KJ_Roll
            );
    }
}
