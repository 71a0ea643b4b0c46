using UnityEngine;

public class Canvas_Toward_Camera : MonoBehaviour
{
    GameObject Cam;



    // Start is called before the first frame update
    void Start()
    {
        Cam = GameObject.FindWithTag("MainCamera");
    }

    // Update is called once per frame
    void Update()
    {
        // Looks along the camera's forward rather than at the camera, so the bar stays parallel to
        // the view and is never mirrored.
        transform.LookAt(transform.position + Cam.transform.forward);
    }
}
