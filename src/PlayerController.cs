/*
 * Moves a 2D character each frame from input: the horizontal axis sets x velocity and facing,
 * Space jumps while grounded, and falling below y = -3 respawns it at (0, 10, 0).
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    private Rigidbody2D rigid;
    [SerializeField]
    private float speed;
    [SerializeField]
    private float jump;
    private bool isGrounded;
    private bool Dead;

    // Start is called before the first frame update
    void Start()
    {
        rigid = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        //Player left and right
        float horizontal = Input.GetAxisRaw("Horizontal");
        Debug.Log(horizontal);
        float move = horizontal * speed;
        Debug.Log(move);
        // Keeps the current vertical velocity so gravity and jumps carry on; e.g. horizontal -1
        // with speed 5 gives x velocity -5.
        rigid.velocity = new Vector2(move, rigid.velocity.y);

        bool dir_right = horizontal == 1;
        bool dir_left = horizontal == -1;

        //player facing directions
        if (dir_right)
        {
            // Right input flips the x scale to -1, and no input leaves facing unchanged.
            transform.localScale = new Vector3(-1, 1, 1);
        }
        if (dir_left)
        {
            transform.localScale = new Vector3(1, 1, 1);
        }

        // player Jumping
        if (Input.GetKeyDown(KeyCode.Space) && isGrounded)
        {
            // isGrounded still holds the previous frame's cast result, because it is refreshed
            // below.
            rigid.velocity = new Vector2(rigid.velocity.x, jump);
        }

        // Casts a 0.2 radius circle 0.1 units downward, hitting only the Platform layer.
        RaycastHit2D raycastHit = Physics2D.CircleCast(transform.position, 0.2f, new Vector2(0, -1), 0.1f, 1 << LayerMask.NameToLayer("Platform"));
        if (raycastHit)
        {
            isGrounded = true;
        }
        else
        {
            isGrounded = false;
        }
        if (this.transform.position.y < -3)
        {
            this.gameObject.SetActive(false);
            Dead = true;
        }
        // Dead is set and cleared in the same frame, so the object is reactivated and moved to (0,
        // 10, 0) at once.
        if (Dead)
        {
            Dead = false;
            this.gameObject.SetActive(true);
            this.transform.position = new Vector3(0, 10, 0);
        }
    }
}
