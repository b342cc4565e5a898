/*
 * Orbits the camera around the player by mouse input: eye is the offset from the player and at is
 * the view direction, and both are turned by one rotation each frame. If the result tilts too far,
 * the frame is redone with only the horizontal turn.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public GameObject player;

    private Vector3 at, eye;

    public float horizontalSpeed = 2.0F;

    public float verticalSpeed = 2.0F;

    // Start is called before the first frame update
    void Start()
    {
        Cursor.visible = false; // zmienia kursor na niewidzialny
        eye = new Vector3(-2f, 2f, 0);
        at = new Vector3(4f, -2f, 0);
        transform.position = eye;
        transform.rotation =  Quaternion.LookRotation(at);

    }

    // Update is called once per frame
    void Update()
    {
        Vector3 position = transform.position;
        Quaternion rotation = transform.rotation;
        Vector3 old_eye = eye;
        Vector3 old_at = at;
        float h = horizontalSpeed * Input.GetAxis("Mouse X");
        float v = verticalSpeed * Input.GetAxis("Mouse Y");

        // Pitch is split between the x and z axes by the camera's yaw, so it tilts about the
        // camera's own sideways axis; at yaw 90, cos is 0 and all of v goes to z.
        float cos = Mathf.Cos(transform.eulerAngles.y * Mathf.PI / 180), sin = Mathf.Sin(transform.eulerAngles.y * Mathf.PI / 180);

        eye = Quaternion.Euler(- v * cos, h, v * sin) * eye;
        at = Quaternion.Euler(- v * cos, h, v * sin) * at;

        Debug.Log(transform.eulerAngles.x + " " + transform.eulerAngles.z);
        
        transform.position = eye + player.transform.position;
        transform.rotation = Quaternion.LookRotation(at);

        // Keeps pitch between 15 degrees up (345) and 80 down; at 85 the frame reverts.
        if (80f < transform.eulerAngles.x && transform.eulerAngles.x < 345f)
        {
            eye = old_eye;
            at = old_at;
            transform.position = position;
            transform.rotation= rotation;

            eye = Quaternion.Euler(0, h, 0) * eye;
            at = Quaternion.Euler(0, h, 0) * at;
            
            transform.position = eye + player.transform.position;
            transform.rotation = Quaternion.LookRotation(at);   
        }
    }
}
