/*
 * Tracks whether this body touches objects tagged Ground or Around, and only then lets Accelerate
 * and addUpAccelerate push its Rigidbody2D. Touching a new Around object's parent starts a 45
 * degree turn of that parent, which Update carries out over the following frames.
 */
using UnityEngine;

public class Acceleration : MonoBehaviour
{
    private bool isGround;
    /// <summary>
    /// Counts the current contacts with Ground or Around colliders, so leaving one of two touching
    /// surfaces keeps the body grounded.
    /// </summary>
    private int grounds;
    private Rigidbody2D rig;
    private Transform enterAround;
    private bool rotate;
    private float angleLeft = 45;
    public float t = 90;
    private WheelJoint2D wheel;

    // Start is called before the first frame update
    void Start()
    {
        isGround = true;
        rig = GetComponent<Rigidbody2D>();
        wheel = GetComponent<WheelJoint2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if(rotate)
        {
            // Turns the parent at 35 degrees per second until the 45 degree budget runs out, then
            // resets the budget.
            enterAround.Rotate(Vector3.forward, Time.deltaTime * 35f);
            angleLeft -= Time.deltaTime * 35f;
            if (angleLeft < 0)
            {
                rotate = false;
                angleLeft = 45f;
            }
        }
    }

    private void OnCollisionEnter2D(Collision2D col2D)
    {
        if (col2D.gameObject.CompareTag("Ground") || col2D.gameObject.CompareTag("Around"))
        {
            isGround = true;
            grounds++;

            Transform parent = col2D.transform.parent;
            // Comparing parents means another child of the same parent does not start the turn
            // again.
            if (col2D.gameObject.CompareTag("Around") && enterAround != parent)
            {
                rotate = true;
                enterAround = parent;
            }
        }
    }

    private void OnCollisionExit2D(Collision2D col2D)
    {
        if (col2D.gameObject.CompareTag("Ground") || col2D.gameObject.CompareTag("Around"))
        {
            // Example: with two contacts, one exit leaves a count of 1, so the body is still
            // grounded.
            isGround = --grounds > 0;
        }
    }

    public void Accelerate(float force, float z)
    {
        if(!isGround)
        { 
            return;
        }
        float angle = 0f;
        if (z == 90f || z == 270)
        {
            angle = 0f;
        }
        else
        {
            // Converts degrees to radians, so z of 180 gives a force of about (-force, 0).
            angle = z * Mathf.PI / 180f;
        }
        rig.AddForce(new Vector2(force * Mathf.Cos(angle), force * Mathf.Sin(angle)));
        wheel.useMotor = true;
    }

    public void addUpAccelerate(float force)
    {
        if (!isGround)
        {
            return;
        }
        rig.AddForce(new Vector2(0, force));
    }
}
