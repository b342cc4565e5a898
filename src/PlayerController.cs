using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public int speed;

    public int rotationSpeed;

    private Rigidbody rb;

    private Quaternion qt;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // The body starts yawed 90, and the -90 below cancels it, so W moves along +X at start.
        qt = Quaternion.Euler(0, 90, 0);
        rb.rotation = qt;
        

    }

    // Update is called once per frame
    void Update()
    {
        // Cleared each frame, all but the fall, so keys set the velocity instead of adding to it.
        float fall = rb.velocity.y;
        rb.velocity = new Vector3(0, 0, 0);
        if (Input.GetKey("w"))
        {
            rb.velocity += new Vector3(1f, 0f, 0f);
        }
        if (Input.GetKey("s"))
        {
            rb.velocity += new Vector3(-1f, 0f, 0f);
        }
        if (Input.GetKey("q"))
        {
            rb.velocity += new Vector3(0f, 0f, 1f);
        }
        if (Input.GetKey("e"))
        {
            rb.velocity += new Vector3(0f, 0f, -1f);
        }

        // Normalizing keeps diagonals at the same speed. With no key held the vector stays zero.
        rb.velocity = rb.velocity.normalized * speed;

        rb.velocity = Quaternion.Euler(0, transform.eulerAngles.y - 90, 0) * rb.velocity + new Vector3(0, fall, 0);

        if (Input.GetKey("a"))
        {
            // qt holds the yaw. A key held turns it by rotationSpeed degrees a second.
            qt *= Quaternion.Euler(new Vector3(0, -1, 0) * rotationSpeed * Time.deltaTime);
        }
        if (Input.GetKey("d"))
        {
            qt *= Quaternion.Euler(new Vector3(0, 1, 0) * rotationSpeed * Time.deltaTime);
        }
        rb.rotation = qt;
        

    }
}
