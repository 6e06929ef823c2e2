/*
 * When the player tagged "Player" collides with this object, the player's physics is frozen and it
 * is moved in two stages: slowly to StartPoint, then fast to EndPoint, with a sound at the
 * handoff. Update runs the stages through the StartZip and MoveDownZipLine flags. On arrival,
 * physics is restored and this object's collider is disabled, so later collisions no longer start
 * a ride.
 */
using UnityEngine;

public class ZipLineController : MonoBehaviour {
    public Transform StartPoint;
    public Transform EndPoint;
    public bool StartZip;
    public bool MoveDownZipLine;
    GameObject Player;
    Rigidbody rb;
    public AudioSource PlayerAs;
    public AudioClip ZipDownAC;
    // Start is called before the first frame update
    void Start () {
        // Assumes an object tagged Player with a Rigidbody exists when Start runs.
        Player = GameObject.FindGameObjectWithTag ("Player");
        rb = Player.GetComponent<Rigidbody> ();
        StartZip = false;
        MoveDownZipLine = false;
    }

    // Update is called once per frame
    void Update () {
        if (StartZip == true) {
            rb.isKinematic = true;
            // At 3 units per second, a point 6 units away takes about 2 seconds.
            Player.transform.position = Vector3.MoveTowards (Player.transform.position, StartPoint.position, 3 * Time.deltaTime);
            // MoveTowards returns the target itself once within one step, so this equality is
            // reached.
            if (Player.transform.position == StartPoint.position) {
                MoveDownZipLine = true;
                PlayerAs.PlayOneShot (ZipDownAC, 1f);
                StartZip = false;
            }
        }

        if (MoveDownZipLine == true) {
            // At 50 units per second, a 100-unit line takes about 2 seconds.
            Player.transform.position = Vector3.MoveTowards (Player.transform.position, EndPoint.position, 50 * Time.deltaTime);
            if (Player.transform.position == EndPoint.position) {
                GetComponent<Collider> ().enabled = false;
                rb.isKinematic = false;
                StartZip = false;
                MoveDownZipLine = false;
            }
        }
    }
    private void OnCollisionEnter (Collision collision) {
        if (collision.gameObject.CompareTag ("Player")) {
            StartZip = true;
        }
    }

}
